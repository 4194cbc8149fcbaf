/*
 * Shows the client rank records for the id in Session under Cid in GridView1 and keeps them
 * editable through a name box and a 序号 box. Every handler that changes data calls
 * CRM.BLL.ClientRank and then Bind, so the grid always reflects what was just stored. Updating
 * relies on a row having been selected first, since Button2 takes the record id from the DataKeys
 * entry at GridView1.SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using CRM.BLL;
using CRM.Model;

public partial class Pages_System_Basic_ClientRankConfig : System.Web.UI.Page
{
    protected void Bind()
    {
        CRM.BLL.ClientRank clientRank = new CRM.BLL.ClientRank();
        this.GridView1.DataSource = clientRank.GetClientRankByCid(Session["Cid"].ToString());
        // Storing id as the data key lets later postbacks find a row's record without rebinding
        // the grid.
        this.GridView1.DataKeyNames = new string[] { "id" };
        this.GridView1.DataBind(); 

    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.GridView1.PageIndex = e.NewPageIndex;
        this.GridView1.SelectedIndex = -1;//选中的是行号，换页后不再指向原记录
        Bind();
    }
    protected void GridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        int i = e.NewSelectedIndex;
        IList<ClientRankInfo> crInfo = new System.Collections.Generic.List<ClientRankInfo>();
        CRM.BLL.ClientRank clientRank = new CRM.BLL.ClientRank();
        // Row index i is relative to the shown page; if the lookup returns no rows the text boxes
        // keep their old values.
        crInfo = clientRank.GetClientRankById(this.GridView1.DataKeys[i].Values["id"].ToString());
        if (crInfo.Count > 0)
        {
            this.txtClientRankName.Text = crInfo[0].客户级别;
            this.txtClientRankNo.Text = crInfo[0].序号.ToString();
        }
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int i = e.RowIndex;
        CRM.BLL.ClientRank clientRank = new CRM.BLL.ClientRank();
        clientRank.ClientRankDeleteById(this.GridView1.DataKeys[i].Values["id"].ToString());
        // Clearing the selection matters because deleting row 2 would make the old row 3 become
        // row 2 under the same index.
        this.GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        CRM.Model.ClientRankInfo crInfo = new  CRM.Model.ClientRankInfo();
        crInfo.客户级别 = this.txtClientRankName.Text.ToString();
        // A non-numeric or blank 序号 makes int.Parse throw before ClientRankAdd is reached.
        crInfo.序号 = int.Parse(this.txtClientRankNo.Text.Trim());
        crInfo.CID = int.Parse(Session["CID"].ToString());

        CRM.BLL.ClientRank clientRank = new CRM.BLL.ClientRank();

        clientRank.ClientRankAdd(crInfo);

        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int i = this.GridView1.SelectedIndex;
        // With no selected row there is no id to update, so the user is alerted and nothing is
        // saved.
        if (i == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择客户级别!')</script>");
            return;
        }
        CRM.Model.ClientRankInfo crInfo = new CRM.Model.ClientRankInfo();
        crInfo.ID = int.Parse(this.GridView1.DataKeys[i].Values["id"].ToString());
        crInfo.客户级别 = this.txtClientRankName.Text.ToString();
        crInfo.序号 = int.Parse(this.txtClientRankNo.Text.Trim());

        CRM.BLL.ClientRank clientRank = new CRM.BLL.ClientRank();

        clientRank.ClientRankUpdateById(crInfo);

        Bind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();

        if (!IsPostBack)
        {

            // Later postbacks reuse the grid restored from view state; Bind runs again only after
            // a change.
            Bind();
        }

    }
}
