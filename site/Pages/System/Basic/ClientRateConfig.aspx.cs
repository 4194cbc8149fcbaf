/*
 * Manages the client progress records for the id in Session under Cid: GridView1 lists them and
 * three text boxes hold name, description and 序号 for adding or editing. Every change goes through
 * CRM.BLL.ClientRate and is followed by Bind, which reloads the grid and resets its data keys.
 * Selecting a row copies its stored values into the boxes and sets SelectedIndex, which Button2
 * then needs to know which record to overwrite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using CRM.BLL;
using CRM.Model;

public partial class Pages_System_Basic_ClientRateConfig : System.Web.UI.Page
{

    protected void Bind()
    {
        CRM.BLL.ClientRate clientRate = new CRM.BLL.ClientRate();
        this.GridView1.DataSource = clientRate.GetClientRateByCid(Session["Cid"].ToString());
        // Without this DataKeyNames setting, DataKeys would hold no id and the index lookups in
        // the select, delete and update handlers would fail.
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
        IList<ClientRateInfo> crInfo = new System.Collections.Generic.List<ClientRateInfo>();
        CRM.BLL.ClientRate clientRate = new CRM.BLL.ClientRate();
        // The selected row index is mapped to its id through DataKeys and the record is fetched
        // fresh, so the boxes show stored values, not grid text.
        crInfo = clientRate.GetClientRateById(this.GridView1.DataKeys[i].Values["id"].ToString());
        if (crInfo.Count > 0)
        {
            // Only the first returned record is used; an empty list leaves all three boxes as they
            // were.
            this.txtClientRateName.Text = crInfo[0].进度名称;
            this.txtClientRateContent.Text = crInfo[0].进度描述;
            this.txtClientRateNo.Text = crInfo[0].序号.ToString();
        }
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int i = e.RowIndex;
        CRM.BLL.ClientRate clientRate = new CRM.BLL.ClientRate();
        clientRate.ClientRateDeleteById(this.GridView1.DataKeys[i].Values["id"].ToString());
        // Row positions shift after a delete, so keeping the old index would aim the next update
        // at another record.
        this.GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        CRM.Model.ClientRateInfo crInfo = new CRM.Model.ClientRateInfo();
        crInfo.进度名称 = this.txtClientRateName.Text.ToString();
        crInfo.进度描述 = this.txtClientRateContent.Text.ToString();
        // int.Parse throws when the 序号 box is blank or not a number, so the add is skipped.
        crInfo.序号 = int.Parse(this.txtClientRateNo.Text.Trim());
        crInfo.CID = int.Parse(Session["CID"].ToString());

        CRM.BLL.ClientRate clientRate = new CRM.BLL.ClientRate();

        clientRate.ClientRateAdd(crInfo);

        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int i = this.GridView1.SelectedIndex;
        // -1 means no row is selected, which is the state after first load, paging or deleting.
        if (i == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择客户进度!')</script>");
            return;
        }
        CRM.Model.ClientRateInfo crInfo = new CRM.Model.ClientRateInfo();
        // The id comes from the grid's key, not from the text boxes, so editing the boxes alone
        // cannot change which record is updated.
        crInfo.ID = int.Parse(this.GridView1.DataKeys[i].Values["id"].ToString());
        crInfo.进度名称 = this.txtClientRateName.Text.ToString();
        crInfo.进度描述 = this.txtClientRateContent.Text.ToString();
        crInfo.序号 = int.Parse(this.txtClientRateNo.Text.Trim());

        CRM.BLL.ClientRate clientRate = new CRM.BLL.ClientRate();

        clientRate.ClientRateUpdateById(crInfo);

        Bind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request so postbacks are checked too.
        CRM.Common.Login.IsLogin();

        if (!IsPostBack)
        {

            Bind();
        }

    }
}
