/*
 * Lets a logged-in user list, page through, select, add, edit and delete the client status records
 * of the company id held in session, shown in GridView1. Bind fetches the records from the
 * business layer and sets "id" as the grid's data key. Every handler that changes data or the page
 * calls Bind afterwards. Selecting a row copies that record into the name and order-number boxes,
 * and the edit button later reads the same selected row back to learn which record to save.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CRM.Model;
using CRM.BLL;
using System.Collections.Generic;

public partial class Pages_System_Basic_ClientStatusConfig : System.Web.UI.Page
{
    /// <summary>
    /// DataKeyNames must be set before DataBind so that DataKeys[row].Values["id"] is filled for
    /// the select, delete and edit handlers.
    /// </summary>
    protected void Bind()
    {
        ClientStatus bll = new ClientStatus();
        GridView1.DataSource = bll.GetClientStatusByCid(Session["Cid"].ToString());
        GridView1.DataKeyNames = new string[] { "id" };
        GridView1.DataBind();
    }

    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        GridView1.SelectedIndex = -1;//选中的是行号，换页后不再指向原记录
        Bind();

    }

    protected void GridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        int row = e.NewSelectedIndex;
        IList<ClientStatusInfo> list = new List<ClientStatusInfo>();
        ClientStatus bll = new ClientStatus();
        list = bll.GetClientStatusById(GridView1.DataKeys[row].Values["id"].ToString());
        if (list.Count > 0)
        {
            txtClientStatusName.Text = list[0].客户状态;
            txtClientStatusNo.Text = list[0].序号.ToString();
        }
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Row positions shift once a record is gone, so the selection is cleared before the
        // rebind.
        int row = e.RowIndex;
        ClientStatus bll = new ClientStatus();
        bll.ClientStatusDeleteById(GridView1.DataKeys[row].Values["id"].ToString());
        GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)        //新增
    {
        ClientStatusInfo model = new ClientStatusInfo();
        model.客户状态 = txtClientStatusName.Text.ToString();
        // Int32.Parse throws FormatException on empty or non-numeric text, and in that case
        // nothing is added.
        model.序号 = Int32.Parse(txtClientStatusNo.Text.Trim());
        model.CID = Int32.Parse(Session["CID"].ToString());
        ClientStatus bll = new ClientStatus();
        bll.ClientStatusAdd(model);
        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int row = GridView1.SelectedIndex;
        if (row == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择客户状态!')</script>");
            return;
        }
        ClientStatusInfo model = new ClientStatusInfo();
        model.ID = Int32.Parse(GridView1.DataKeys[row].Values["id"].ToString());
        model.客户状态 = txtClientStatusName.Text.ToString();
        model.序号 = Int32.Parse(txtClientStatusNo.Text.Trim());
        ClientStatus bll = new ClientStatus();
        bll.ClientStatusUpdateById(model);
        Bind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            Bind();
        }
    }
}
