public partial class Pages_Client_ClientStepBottomRemind
{
    protected global::CRM.Common.Control.ClientRemindListControl ClientRemindListControl1;
}
