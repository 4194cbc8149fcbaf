/*
 * Shows a client's reminders in read-only form through ClientRemindListControl1. On every request
 * it binds the reminders for the query-string ClientID, and on the first one it hides the checkbox
 * column. While rows bind, the header row and the control's Panel1 are hidden and each row's
 * LinkButton1 is disabled, so no reminder can be opened.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Pages_Client_ClientStepBottomRemind : System.Web.UI.Page
{
    /// <summary>
    /// Binds with an empty client name and index "0", the same form used for the contact list.
    /// </summary>
    protected void Init_Data()
    {
        if (Request.QueryString["ClientID"] != null)
        {
            this.ClientRemindListControl1.Bind(Request.QueryString["ClientID"], "", "0");
            GridView GridView1 = (GridView)this.ClientRemindListControl1.FindControl("GridView1");
            GridView1.Columns[1].Visible = false;//隐藏复选框，查询时不用
        }
    }

    /// <summary>
    /// Runs for each bound row; disabling every LinkButton1 on each call also covers rows bound
    /// earlier.
    /// </summary>
    protected void ClientRemindListControl1_RowDataBound(object sender, EventArgs e)
    {
        GridView GridView1 = (GridView)this.ClientRemindListControl1.FindControl("GridView1");
         GridView1.Controls[0].Controls[0].Visible = false;

         Panel Panel1 = (Panel)this.ClientRemindListControl1.FindControl("Panel1");
         Panel1.Visible = false;
        for (int i = 0; i < GridView1.Rows.Count; i++)
        {
            ((LinkButton)GridView1.Rows[i].FindControl("LinkButton1")).Enabled = false;
        }
    } 
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GridView GridView1 = (GridView)this.ClientRemindListControl1.FindControl("GridView1");
            GridView1.Columns[1].Visible = false;//隐藏复选框，查询时不用
        }
        // Bound on every request, postbacks included, so the list is rebuilt each time.
        this.ClientRemindListControl1.Bind(Request.QueryString["ClientID"]);
    }
}
