public partial class Pages_System_Basic_FeedbackTypeConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtFeedbackTypeName;
    protected global::System.Web.UI.WebControls.TextBox txtFeedbackTypeNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
