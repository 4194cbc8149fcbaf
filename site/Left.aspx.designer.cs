public partial class Left
{
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
}
