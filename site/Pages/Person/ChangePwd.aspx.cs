using System;
using System.Web.UI;

public class Pages_Person_ChangePwd : System.Web.UI.Page
{
    protected Controls_Person_PersonInfoControl PersonInfo1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Bind()
    {
        PersonInfo1.Bind(Session["LoginID"].ToString());
        PersonInfo1.Init_Enable();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
        // Load only on first display, so a postback keeps what the employee typed instead of
        // reloading stored values.
        if (!IsPostBack)
        {
            Bind();
        }
    }
}
