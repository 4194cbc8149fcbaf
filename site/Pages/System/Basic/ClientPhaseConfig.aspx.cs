/*
 * Lists the client phase records stored for the id held in Session under Cid in GridView1, and
 * lets the user add, edit and delete them through two text boxes. Bind is the one reload path, and
 * every change handler writes through CRM.BLL.ClientPhase before calling it. Editing takes two
 * steps: selecting a row fills the text boxes and sets SelectedIndex, then Button2 reads that
 * row's id from DataKeys.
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
public partial class Pages_System_Basic_ClientPhaseConfig : System.Web.UI.Page
{
    protected void Bind()
    {
        CRM.BLL.ClientPhase clientPhase = new CRM.BLL.ClientPhase();
        this.GridView1.DataSource = clientPhase.GetClientPhaseByCid(Session["Cid"].ToString());
        // DataKeyNames must be set before DataBind so each row's id lands in DataKeys, which the
        // select, delete and update handlers read by row index on later postbacks.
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
        IList<ClientPhaseInfo> cpInfo = new System.Collections.Generic.List<ClientPhaseInfo>();
        CRM.BLL.ClientPhase clientPhase = new CRM.BLL.ClientPhase();
        // The index counts rows on the current page only, so DataKeys turns it into the record id;
        // an empty result leaves the text boxes unchanged.
        cpInfo = clientPhase.GetClientPhaseById(this.GridView1.DataKeys[i].Values["id"].ToString());
        if (cpInfo.Count > 0)
        {
            this.txtClientPhaseName.Text = cpInfo[0].客户阶段;
            this.txtClientPhaseNo.Text = cpInfo[0].序号.ToString();
        }
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int i = e.RowIndex;
        CRM.BLL.ClientPhase clientPhase = new CRM.BLL.ClientPhase();
        clientPhase.ClientPhaseDeleteById(this.GridView1.DataKeys[i].Values["id"].ToString());
        // After a delete the rows below move up one, so the old index would now name a different
        // record.
        this.GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        CRM.Model.ClientPhaseInfo cpInfo = new CRM.Model.ClientPhaseInfo();
        cpInfo.客户阶段 = this.txtClientPhaseName.Text.ToString();
        // int.Parse throws on an empty or non-numeric 序号 box, so nothing is added in that case.
        cpInfo.序号 = int.Parse(this.txtClientPhaseNo.Text.Trim());
        cpInfo.CID = int.Parse(Session["CID"].ToString());


        CRM.BLL.ClientPhase clientPhase = new CRM.BLL.ClientPhase();

        clientPhase.ClientPhaseAdd(cpInfo);

        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int i = this.GridView1.SelectedIndex;
        // SelectedIndex is -1 before any selection and after a page change or delete has cleared
        // it.
        if (i == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择客户阶段!')</script>");
            return;
        }
        CRM.Model.ClientPhaseInfo cpInfo = new CRM.Model.ClientPhaseInfo();
        cpInfo.ID = int.Parse(this.GridView1.DataKeys[i].Values["id"].ToString());
        cpInfo.客户阶段 = this.txtClientPhaseName.Text.ToString();
        cpInfo.序号 = int.Parse(this.txtClientPhaseNo.Text.Trim());

        CRM.BLL.ClientPhase clientPhase = new CRM.BLL.ClientPhase();

        clientPhase.ClientPhaseUpdateById(cpInfo);

        Bind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs on every request, postbacks included, before the grid is touched.
        CRM.Common.Login.IsLogin();

        if (!IsPostBack)
        {

            // Binding only on the first request lets view state carry the grid and its DataKeys
            // across postbacks.
            Bind();
        }

    }
}
