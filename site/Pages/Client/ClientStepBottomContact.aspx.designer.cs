public partial class Pages_Client_ClientStepBottomContact
{
    protected global::CRM.Common.Control.ClientContactListControl ClientContactList1;
}
