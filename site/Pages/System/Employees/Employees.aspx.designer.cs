public partial class Pages_System_Employees_Employees
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesLoginName;
    protected global::System.Web.UI.WebControls.Label Lable1;
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesName;
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesPWD;
    protected global::System.Web.UI.WebControls.DropDownList ddlDepartment;
    protected global::System.Web.UI.WebControls.DropDownList ddlRole;
    protected global::System.Web.UI.WebControls.DropDownList ddlRight;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox txtMobile;
    protected global::System.Web.UI.WebControls.TextBox txtTel;
    protected global::System.Web.UI.WebControls.TextBox txtBz;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
