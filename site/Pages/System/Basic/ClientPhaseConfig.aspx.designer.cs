public partial class Pages_System_Basic_ClientPhaseConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtClientPhaseName;
    protected global::System.Web.UI.WebControls.TextBox txtClientPhaseNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
