public partial class Pages_System_Basic_ClientRankConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtClientRankName;
    protected global::System.Web.UI.WebControls.TextBox txtClientRankNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
