public partial class Pages_Client_Default
{
    protected global::CRM.Common.Control.ClientListControl ClientList1;
}
