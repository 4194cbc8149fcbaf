public partial class Login
{
    protected global::System.Web.UI.WebControls.TextBox txtName;
    protected global::System.Web.UI.WebControls.TextBox txtPWD;
    protected global::System.Web.UI.WebControls.Button Button1;
}
