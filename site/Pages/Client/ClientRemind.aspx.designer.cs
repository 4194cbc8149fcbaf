public partial class Pages_Client_ClientRemind
{
    protected global::CRM.Common.Control.ClientListControl ClientList1;
    protected global::CRM.Common.Control.ClientRemindListControl ClientRemindListControl1;
}
