public partial class Pages_System_Basic_ProvinceConfig
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.TextBox txtProvinceName;
    protected global::System.Web.UI.WebControls.TextBox txtProvinceNo;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.GridView GridView2;
    protected global::System.Web.UI.WebControls.TextBox txtCityName;
    protected global::System.Web.UI.WebControls.TextBox txtCityNo;
    protected global::System.Web.UI.WebControls.Button Button3;
    protected global::System.Web.UI.WebControls.Button Button4;
}
