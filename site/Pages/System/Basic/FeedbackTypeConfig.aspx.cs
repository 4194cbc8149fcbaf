/*
 * Maintains the feedback type records of the company id stored in session. GridView1 lists them
 * page by page with "id" as its data key. Picking a row loads that record by id into the name and
 * order-number boxes. Button2 writes the boxes back to the record of the still-selected row, while
 * Button1 inserts them as a new record under the session's company id. After every insert, update,
 * delete or page change, Bind fetches the list again.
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

public partial class Pages_System_Basic_FeedbackTypeConfig : System.Web.UI.Page
{
    protected void Bind()
    {
        ClientFeedbackType bll = new ClientFeedbackType();
        GridView1.DataSource = bll.GetClientFeedbackTypeByCid(Session["Cid"].ToString());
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
        IList<ClientFeedbackTypeInfo> list = new List<ClientFeedbackTypeInfo>();
        ClientFeedbackType bll = new ClientFeedbackType();
        list = bll.GetClientFeedbackTypeById(GridView1.DataKeys[row].Values["id"].ToString());
        // The boxes are filled only when the lookup returns a record; an empty result leaves the
        // previous text in place.
        if (list.Count > 0)
        {
            txtFeedbackTypeName.Text = list[0].联系类型;
            txtFeedbackTypeNo.Text = list[0].序号.ToString();
        }
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int row = e.RowIndex;
        ClientFeedbackType bll = new ClientFeedbackType();
        bll.ClientFeedbackTypeDeleteById(GridView1.DataKeys[row].Values["id"].ToString());
        // The deleted row's index may now point at another record, so the selection is dropped.
        GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)        //新增
    {
        ClientFeedbackTypeInfo model = new ClientFeedbackTypeInfo();
        model.联系类型 = txtFeedbackTypeName.Text.ToString();
        model.序号 = Int32.Parse(txtFeedbackTypeNo.Text.Trim());
        model.CID = Int32.Parse(Session["CID"].ToString());
        ClientFeedbackType bll = new ClientFeedbackType();
        bll.ClientFeedbackTypeAdd(model);
        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int row = GridView1.SelectedIndex;
        if (row == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择联系类型!')</script>");
            return;
        }
        ClientFeedbackTypeInfo model = new ClientFeedbackTypeInfo();
        model.ID = Int32.Parse(GridView1.DataKeys[row].Values["id"].ToString());
        model.联系类型 = txtFeedbackTypeName.Text.ToString();
        // The order number must parse as an integer; otherwise Int32.Parse throws and no update is
        // made.
        model.序号 = Int32.Parse(txtFeedbackTypeNo.Text.Trim());
        ClientFeedbackType bll = new ClientFeedbackType();
        bll.ClientFeedbackTypeUpdateById(model);
        Bind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs first on every request, before any data is bound.
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            Bind();
        }
    }
}
