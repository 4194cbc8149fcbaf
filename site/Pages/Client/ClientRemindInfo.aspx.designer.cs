public partial class Pages_Client_ClientRemindInfo
{
    protected global::System.Web.UI.WebControls.TextBox txtClientName;
    protected global::System.Web.UI.WebControls.DropDownList ddlSales;
    protected global::System.Web.UI.WebControls.TextBox txtContent;
    protected global::System.Web.UI.WebControls.TextBox txtDateTime1;
    protected global::System.Web.UI.WebControls.RadioButtonList rblIsEnd;
    protected global::System.Web.UI.WebControls.Panel Panel1;
    protected global::System.Web.UI.WebControls.TextBox txtDateTime2;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
}
