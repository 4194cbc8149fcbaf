public partial class Pages_System_Basic_DepartmentConfig
{
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.TextBox txtDepartmentName;
    protected global::System.Web.UI.WebControls.TextBox txtNo;
    protected global::System.Web.UI.WebControls.DropDownList ddlPreDepart;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Button Button3;
}
