public partial class Controls_Person_PersonInfoControl
{
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesLoginName;
    protected global::System.Web.UI.WebControls.Label Lable1;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesName;
    protected global::System.Web.UI.WebControls.TextBox txtEmployeesPWD;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    protected global::System.Web.UI.WebControls.DropDownList ddlDepartment;
    protected global::System.Web.UI.WebControls.DropDownList ddlRole;
    protected global::System.Web.UI.WebControls.TextBox txtMobile;
    protected global::System.Web.UI.WebControls.TextBox txtTel;
    protected global::System.Web.UI.WebControls.DropDownList ddlRight;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox txtBz;
    protected global::System.Web.UI.WebControls.Button Button2;
}
