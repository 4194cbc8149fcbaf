/*
 * Lists one client's reminders by giving RecordListControl the client's reminder table and the
 * reminder card address, to which the record id and stored query are appended.
 */
using System.Data;
using CRM.BLL;

namespace CRM.Common.Control
{
    /// <summary>
    /// 一个客户的提醒列表。
    /// </summary>
    public partial class ClientRemindListControl : RecordListControl
    {
        protected override DataTable GetRecords(string clientID)
        {
            return new ClientRemind().GetClientRemindByClientID(clientID);
        }

        protected override string CardUrl
        {
            get { return "~/Pages/Client/ClientRemindInfo.aspx?ClientRemindID="; }
        }
    }
}
