public partial class Pages_Client_ClientContact
{
    protected global::CRM.Common.Control.ClientListControl ClientList1;
    protected global::CRM.Common.Control.ClientContactListControl ClientContactList1;
}
