public partial class Pages_System_Basic_ClientTypeConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtClientTypeName;
    protected global::System.Web.UI.WebControls.TextBox txtClientTypeNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
