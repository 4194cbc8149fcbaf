/*
 * Handles a plain login form: CheckLogin takes the trimmed name and password and returns empty
 * text on success, otherwise a message shown in a browser alert.
 */
using System;




using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using System.Web.UI.HtmlControls;



public partial class Login : System.Web.UI.Page

{

    protected void Button1_Click(object sender, EventArgs e)

    {

        string strError = CRM.Common.Login.CheckLogin(txtName.Text.Trim(), txtPWD.Text.Trim());

        if (strError != "")

        {

            // The key check keeps the alert script from being added twice in one response.
            if (!this.Page.IsClientScriptBlockRegistered("Login"))//先判断是否注册过了

            {

                this.RegisterClientScriptBlock("Login", "<script>alert('" + strError + "');</script>");

            }

        }

    }

    protected void Page_Load(object sender, EventArgs e)

    {

    }

}
