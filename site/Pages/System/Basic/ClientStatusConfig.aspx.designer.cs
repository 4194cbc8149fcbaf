public partial class Pages_System_Basic_ClientStatusConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtClientStatusName;
    protected global::System.Web.UI.WebControls.TextBox txtClientStatusNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
