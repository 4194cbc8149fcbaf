/*
 * Sends the browser to the start page; the script sets window.top, so a page shown inside a frame
 * replaces the whole frameset.
 */
using System;




using System.Web;

using System.Web.Security;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Web.UI.WebControls.WebParts;

using System.Web.UI.HtmlControls;



public partial class error : System.Web.UI.Page

{

    protected void Page_Load(object sender, EventArgs e)

    {

        string strScript = "<script language=javascript>window.top.location='/Default.aspx';</script>";

        HttpContext.Current.Response.Write(strScript);

    }

}
