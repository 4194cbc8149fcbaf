public partial class Pages_System_Employees_PagesRightConfig
{
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.TextBox txtSelectedPage;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtPagesRightName;
    protected global::System.Web.UI.WebControls.TextBox txtPagesRightNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
