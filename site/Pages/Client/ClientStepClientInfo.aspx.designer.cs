public partial class Pages_Client_ClientStepClientInfo
{
    protected global::CRM.Common.Control.ClientInfoControl ClientInfo1;
}
