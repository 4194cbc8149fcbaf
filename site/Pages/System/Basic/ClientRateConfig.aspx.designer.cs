public partial class Pages_System_Basic_ClientRateConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtClientRateName;
    protected global::System.Web.UI.WebControls.TextBox txtClientRateContent;
    protected global::System.Web.UI.WebControls.TextBox txtClientRateNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
