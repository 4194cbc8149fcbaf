/*
 * Edits the operations attached to a menu page. TreeView1 shows the menu hierarchy, and GridView1
 * lists the operations of the selected node, whose value is a menu ID passed to
 * GetPagesRightByPid. Init_TreeView and CreateNode build the tree recursively on the first request
 * only, starting from parent id "0", and postbacks keep it through view state. Selecting a grid
 * row fills the name and number boxes; Button1 adds an operation under the selected node, and
 * Button2 updates the selected row. The grid's SelectedIndex is reset whenever paging, deleting or
 * changing node would make it point at a different record.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CRM.Model;
using CRM.BLL;
using System.Collections.Generic;
public partial class Pages_System_Employees_PagesRightConfig : System.Web.UI.Page
{
    protected void Bind() 
    {
        PagesRight pr = new PagesRight();
        // Uses the tree's selected value as the parent id. On the first request no node is
        // selected yet, so an empty string is passed.
        GridView1.DataSource = pr.GetPagesRightByPid(TreeView1.SelectedValue.ToString());
        GridView1.DataKeyNames = new string[] { "id" };
        GridView1.DataBind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        GridView1.SelectedIndex = -1;//选中的是行号，换页后不再指向原操作
        Bind();
    }
    protected void GridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        int index = e.NewSelectedIndex;
        IList<PagesRightInfo> list = new List<PagesRightInfo>();
        PagesRight p = new PagesRight();
        list = p.GetPagesRightById(GridView1.DataKeys[index].Values["id"].ToString());
        if (list.Count > 0)
        {
            txtPagesRightName.Text = list[0].操作名称;
            // 序号 is shown as text here and parsed back with int.Parse when saving.
            txtPagesRightNo.Text = list[0].序号.ToString();
        }
        
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int index = e.RowIndex;
        PagesRight pr = new PagesRight();
        pr.PagesRightDeleteById(GridView1.DataKeys[index].Values["id"].ToString());
        // Dropped so Button2_Click cannot update whichever row moves into the deleted row's
        // position.
        GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // SelectedValue is empty when no node is selected, and an operation needs a page to attach
        // to.
        if (TreeView1.SelectedValue == "")
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择页面!')</script>");
            return;
        }
        PagesRightInfo pri = new PagesRightInfo();
        pri.操作名称 = txtPagesRightName.Text.ToString();
        // int.Parse throws a FormatException if the number box is empty or does not hold an
        // integer.
        pri.序号 = int.Parse(txtPagesRightNo.Text.Trim());
        pri.PID = int.Parse(TreeView1.SelectedValue.ToString());
        PagesRight pr = new PagesRight();
        pr.PagesRightAdd(pri);
        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int index = GridView1.SelectedIndex;
        if (index == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择操作!')</script>");
            return;
        }
        PagesRightInfo pri = new PagesRightInfo();
        // Only ID, name and number are filled in here; PID is not set from the tree.
        pri.ID = int.Parse(GridView1.DataKeys[index].Values["id"].ToString());
        pri.操作名称 = txtPagesRightName.Text.ToString();
        pri.序号 = int.Parse(txtPagesRightNo.Text.Trim());
        PagesRight pr = new PagesRight();
        pr.PagesRightUpdateById(pri);
        Bind();
    }

    #region --- 树形菜单

    protected void Init_TreeView(string IsInit, string fid) 
    {
        IList<MenuInfo> menuList;
        CRM.BLL.Menu m = new CRM.BLL.Menu();
        // Each menu returned for fid becomes a top-level node and is then expanded by CreateNode.
        menuList = m.GetMenuByFid(fid);
        for (int i = 0; i < menuList.Count; i++)
        {
            TreeNode n = new TreeNode();
            n.Text = menuList[i].菜单名称;
            n.Value = menuList[i].ID.ToString();
            // SelectExpand makes a click both select the node, which raises SelectedNodeChanged,
            // and expand it.
            n.SelectAction = TreeNodeSelectAction.SelectExpand;
            TreeView1.Nodes.Add(n);
            CreateNode(n, menuList[i].ID.ToString());
        }

    }

    /// <summary>
    /// Works depth-first: each child is added and its own children fetched before the next sibling,
    /// which costs one GetMenuByFid call per node. The parent links must form a tree, because a
    /// cycle would recurse without end.
    /// </summary>
    protected void CreateNode(TreeNode node, string fid) 
    {
        IList<MenuInfo> menuList;
        CRM.BLL.Menu m = new CRM.BLL.Menu();
        menuList = m.GetMenuByFid(fid);
        for (int i = 0; i < menuList.Count; i++)
        {
            TreeNode n = new TreeNode();
            n.Text = menuList[i].菜单名称;
            n.Value = menuList[i].ID.ToString();
            n.SelectAction = TreeNodeSelectAction.SelectExpand;
            node.ChildNodes.Add(n);
            CreateNode(n, menuList[i].ID.ToString());
        }
         
    }
    protected void TreeView1_SelectedNodeChanged(object sender, EventArgs e)
    {
        txtSelectedPage.Text = TreeView1.SelectedNode.Text;
        // The selected row index belongs to the previous node's list, so it is cleared before the
        // grid shows the new node's operations.
        GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void TreeView1_TreeNodeCheckChanged(object sender, TreeNodeEventArgs e)
    {
        // Shows the selected node's value, the menu ID, and rebinds the grid for it.
        txtSelectedPage.Text = TreeView1.SelectedValue;
        Bind();
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            // The tree is built before Bind, but no node is selected at this point.
            Init_TreeView("1", "0");
            Bind();
        }

    }
}
