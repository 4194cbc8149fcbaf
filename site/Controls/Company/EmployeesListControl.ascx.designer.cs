public partial class Controls_Company_EmployeesListControl
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
