namespace CRM.Common.Control
{
    public partial class ClientInfoControl
    {
        protected global::System.Web.UI.WebControls.TextBox txtClientName;
        protected global::System.Web.UI.WebControls.TextBox txtClientTel;
        protected global::System.Web.UI.WebControls.TextBox txtClientSax;
        protected global::System.Web.UI.WebControls.TextBox txtContacter;
        protected global::System.Web.UI.WebControls.TextBox txtContactMobile;
        protected global::System.Web.UI.WebControls.TextBox txtAddr;
        protected global::System.Web.UI.WebControls.TextBox txtClientEmail;
        protected global::System.Web.UI.WebControls.TextBox txtBz;
        protected global::System.Web.UI.WebControls.TextBox txtContactDepartment;
        protected global::System.Web.UI.WebControls.TextBox txtContactRole;
        protected global::System.Web.UI.WebControls.DropDownList ddlSales;
        protected global::System.Web.UI.WebControls.DropDownList ddlClientPhase;
        protected global::System.Web.UI.WebControls.DropDownList ddlClientType;
        protected global::System.Web.UI.WebControls.DropDownList ddlClientStatus;
        protected global::System.Web.UI.WebControls.DropDownList ddlClientRank;
        protected global::System.Web.UI.WebControls.DropDownList ddlProvince;
        protected global::System.Web.UI.WebControls.DropDownList ddlCity;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
    }
}
