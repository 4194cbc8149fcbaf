/*
 * Runs the login form with a picture check code: the first load stores a four-character code in
 * Session["CheckCode"] for Validator.aspx to draw. The button handler checks the typed code before
 * calling CheckLogin with the name and password.
 */
using System;




using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using System.Web.UI.HtmlControls;



public partial class _Default : System.Web.UI.Page

{

    protected void Button1_Click(object sender, EventArgs e)

    {

        // Both sides are trimmed and lower-cased, so " aB3x " matches "AB3X"; a missing session
        // code counts as a mismatch.
        if (Session["CheckCode"] != null && txtValidator.Text.Trim().ToLower() == Session["CheckCode"].ToString().Trim().ToLower())

        {

            string strError = CRM.Common.Login.CheckLogin(txtUsername.Text.Trim(), txtPassword.Text.Trim());

            // CheckLogin returns empty text on success and an error message otherwise.
            if (strError == "")
            {
                Panel1.Visible = false;
            }

            else

            {

                Session["CheckCode"] = CRM.Common.Validator.Validator.GetStringInt(4);//登录失败后换一个验证码

                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "Login", "<script>alert('" + strError + "');</script>");

            }

        }

        else

        {

            // The redirect reloads the page without a postback, so Page_Load stores a new code.
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), "errorvalidator", "<script>alert('验证码错误');window.location.href='Default.aspx'</script>");

        }
    }

    protected void Page_Load(object sender, EventArgs e)

    {

        if (!IsPostBack)

        {

            Panel1.Visible = false;

            string code = CRM.Common.Validator.Validator.GetStringInt(4);

            Session["CheckCode"] = code;

            HyperLink1.NavigateUrl = "Default.aspx";

        }


    }

}
