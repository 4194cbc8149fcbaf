public partial class Pages_System_Employees_EmployeesRightConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesRightName;
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesRightNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.RadioButtonList rblDepartmentRight;
    protected global::System.Web.UI.WebControls.Panel Panel1;
    protected global::System.Web.UI.WebControls.TreeView TreeView2;
}
