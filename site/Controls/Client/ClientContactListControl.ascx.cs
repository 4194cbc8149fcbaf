/*
 * Lists one client's contact records by giving RecordListControl the client's contact table and
 * the contact card address, to which each record's id and the stored query are appended.
 */
using System.Data;
using CRM.BLL;

namespace CRM.Common.Control
{
    /// <summary>
    /// 一个客户的联系记录列表。
    /// </summary>
    public partial class ClientContactListControl : RecordListControl
    {
        protected override DataTable GetRecords(string clientID)
        {
            return new ClientContact().GetClientContactByClientID(clientID);
        }

        protected override string CardUrl
        {
            get { return "~/Pages/Client/ClientContactInfo.aspx?ClientContactID="; }
        }
    }
}
