/*
 * Shows the company's roles as a tree and lets the user edit, delete or add a role and choose its
 * parent role. Page_Load and the buttons start Init_TreeView at parent id "0", and CreateNode then
 * recursively adds each role's children by querying for roles that have that role's id as parent.
 * Selecting a node loads the role into the name and order boxes and the parent drop-down.
 * Init_Data fills that drop-down with a "无上级" entry of value "0" plus one entry per role returned
 * for the session's company id. After each change the tree is cleared, rebuilt and expanded, and
 * the drop-down is refilled.
 */
using System;
using System.Data;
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

public partial class Pages_System_Basic_RoleConfig : System.Web.UI.Page
{
    protected void Init_TreeView(string IsInit, string fid)
    {
        IList<RoleInfo> list;
        Role bll = new Role();
        list = bll.GetRoleByFid(Session["CID"].ToString(), fid);
        for (int i = 0; i < list.Count; i++)
        {
            TreeNode node = new TreeNode();
            node.Text = list[i].角色名称;
            node.Value = list[i].ID.ToString();
            node.SelectAction = TreeNodeSelectAction.Select;
            TreeView1.Nodes.Add(node);
            CreateNode(node, list[i].ID.ToString());
        }
    }

    /// <summary>
    /// One query runs per node, and the recursion ends only at roles with no children, so parent
    /// links must form a tree for it to finish.
    /// </summary>
    protected void CreateNode(TreeNode node, string fid)
    {
        IList<RoleInfo> list;
        Role bll = new Role();
        list = bll.GetRoleByFid(Session["CID"].ToString(), fid);
        for (int i = 0; i < list.Count; i++)
        {
            TreeNode newnode = new TreeNode();
            newnode.Text = list[i].角色名称;
            newnode.Value = list[i].ID.ToString();
            newnode.SelectAction = TreeNodeSelectAction.Select;
            node.ChildNodes.Add(newnode);
            CreateNode(newnode, list[i].ID.ToString());
        }
    }

    protected void TreeView1_SelectedNodeChanged(object sender, EventArgs e)
    {
        IList<RoleInfo> list;
        Role bll = new Role();
        list = bll.GetRoleById(Session["CID"].ToString(), TreeView1.SelectedNode.Value.ToString());
        if (list.Count > 0)
        {
            txtRoleName.Text = list[0].角色名称;
            txtNo.Text = list[0].序号.ToString();
            // The parent id must be one of the drop-down values that Init_Data added, or setting
            // SelectedValue fails.
            if (list[0].上级角色.ToString() == "0")
            {
                ddlPreRole.SelectedValue = "0";
            }
            else
            {
                ddlPreRole.SelectedValue = list[0].上级角色.ToString();
            }
        }
    }

    protected void Init_Data()
    {
        // Clearing first keeps entries from piling up, since the buttons call this again after
        // each change.
        ddlPreRole.Items.Clear();
        DataTable dt = CRM.Common.InitData.GetRoleByCid(Session["Cid"].ToString());
        ddlPreRole.Items.Add(new ListItem("无上级", "0"));
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            ddlPreRole.Items.Add(new ListItem(dt.Rows[i]["角色名称"].ToString(), dt.Rows[i]["id"].ToString()));
        }
    }

    protected void Button1_Click(object sender, EventArgs e)            //修改
    {
        // SelectedValue is empty when no tree node is selected.
        string roleid = TreeView1.SelectedValue;
        if (string.IsNullOrEmpty(roleid) && !IsClientScriptBlockRegistered("Edit"))
        {
            RegisterClientScriptBlock("Edit", "<script>alert('未选择角色!')</script>");
            return;
        }
        RoleInfo model = new RoleInfo();
        model.ID = Int32.Parse(roleid);
        model.角色名称 = txtRoleName.Text.Trim();
        model.序号 = Int32.Parse(txtNo.Text.Trim());
        model.上级角色 = Int32.Parse(ddlPreRole.SelectedValue);
        Role bll = new Role();
        bll.RoleUpdateById(model);
        // Nodes are cleared before rebuilding so roles are not listed twice, and ExpandAll shows
        // the whole rebuilt hierarchy.
        TreeView1.Nodes.Clear();
        Init_TreeView("1", "0");
        TreeView1.ExpandAll();
        Init_Data();
    }
    protected void Button2_Click(object sender, EventArgs e)            //删除
    {
        string roleid = TreeView1.SelectedValue;
        if (string.IsNullOrEmpty(roleid) && !IsClientScriptBlockRegistered("Edit"))
        {
            RegisterClientScriptBlock("Edit", "<script>alert('未选择角色!')</script>");
            return;
        }
        Role bll = new Role();
        bll.RoleDeleteById(Session["CID"].ToString(), roleid);
        TreeView1.Nodes.Clear();
        Init_TreeView("1", "0");
        TreeView1.ExpandAll();
        Init_Data();
    }
    protected void Button3_Click(object sender, EventArgs e)            //新增
    {
        RoleInfo model = new RoleInfo();
        model.CID = Int32.Parse(Session["CID"].ToString());
        model.角色名称 = txtRoleName.Text.Trim();
        model.序号 = Int32.Parse(txtNo.Text.Trim());
        // A parent value of "0" places the new role at the top of the tree, because the rebuild
        // starts from parent id "0".
        model.上级角色 = Int32.Parse(ddlPreRole.SelectedValue);
        Role bll = new Role();
        bll.RoleAdd(model);
        TreeView1.Nodes.Clear();
        Init_TreeView("1", "0");
        TreeView1.ExpandAll();
        Init_Data();

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            Init_TreeView("1", "0");
            Init_Data();
        }
    }
}
