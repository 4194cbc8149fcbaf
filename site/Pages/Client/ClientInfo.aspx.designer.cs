public partial class Pages_Client_ClientInfo
{
    protected global::CRM.Common.Control.ClientInfoControl ClientInfo1;
}
