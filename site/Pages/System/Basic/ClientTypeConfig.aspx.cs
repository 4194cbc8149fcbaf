/*
 * Manages the client type records of the company id stored in session. GridView1 lists and pages
 * them, selecting a row fills the name and order-number boxes, and the buttons either add a new
 * record or save the boxes over the selected one. Bind is the single reload path: it fetches the
 * list and registers "id" as the data key that every row handler uses to find its record. Handlers
 * that change data or paging call Bind last so the grid matches the stored rows.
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

public partial class Pages_System_Basic_ClientTypeConfig : System.Web.UI.Page
{
    protected void Bind()
    {
        ClientType bll = new ClientType();
        GridView1.DataSource = bll.GetClientTypeByCid(Session["Cid"].ToString());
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
        // e.NewSelectedIndex is a row on the current page, and DataKeys holds that page's ids, so
        // the record is looked up by id rather than by row position.
        int row = e.NewSelectedIndex;
        IList<ClientTypeInfo> list = new List<ClientTypeInfo>();
        ClientType bll = new ClientType();
        list = bll.GetClientTypeById(GridView1.DataKeys[row].Values["id"].ToString());
        if (list.Count > 0)
        {
            txtClientTypeName.Text = list[0].客户类型;
            txtClientTypeNo.Text = list[0].序号.ToString();
        }
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int row = e.RowIndex;
        ClientType bll = new ClientType();
        bll.ClientTypeDeleteById(GridView1.DataKeys[row].Values["id"].ToString());
        GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)        //新增
    {
        ClientTypeInfo model = new ClientTypeInfo();
        model.客户类型 = txtClientTypeName.Text.ToString();
        model.序号 = Int32.Parse(txtClientTypeNo.Text.Trim());
        model.CID = Int32.Parse(Session["CID"].ToString());
        ClientType bll = new ClientType();
        bll.ClientTypeAdd(model);
        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // SelectedIndex is -1 when no row is selected, which also holds after paging or a delete
        // resets it.
        int row = GridView1.SelectedIndex;
        if (row == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择客户类型!')</script>");
            return;
        }
        ClientTypeInfo model = new ClientTypeInfo();
        model.ID = Int32.Parse(GridView1.DataKeys[row].Values["id"].ToString());
        model.客户类型 = txtClientTypeName.Text.ToString();
        model.序号 = Int32.Parse(txtClientTypeNo.Text.Trim());
        ClientType bll = new ClientType();
        bll.ClientTypeUpdateById(model);
        Bind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
        // Later postbacks do not reload here; each handler rebinds after its own change.
        if (!IsPostBack)
        {
            Bind();
        }
    }
}
