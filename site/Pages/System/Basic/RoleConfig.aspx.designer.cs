public partial class Pages_System_Basic_RoleConfig
{
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.TextBox txtRoleName;
    protected global::System.Web.UI.WebControls.TextBox txtNo;
    protected global::System.Web.UI.WebControls.DropDownList ddlPreRole;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Button Button3;
}
