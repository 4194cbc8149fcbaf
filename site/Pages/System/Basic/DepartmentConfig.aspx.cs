/*
 * Edits the department hierarchy for the id in Session under CID, showing it as TreeView1 with a
 * parent drop-down, ddlPreDepart, beside name and 序号 boxes. The tree is built top-down from parent
 * id "0", each node asking CRM.BLL.Department for its children. Selecting a node fills the edit
 * fields; the update and delete buttons act on TreeView1.SelectedValue, while the add button needs
 * no selection. After every change both the tree and the drop-down are rebuilt from stored data so
 * new, renamed or removed departments show up.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using CRM.BLL;
using CRM.Model;

public partial class Pages_System_Basic_DepartmentConfig : System.Web.UI.Page
{
    /// <summary>
    /// Fetches departments whose parent is fid as roots and hands each to CreateNode; nodes are
    /// appended, so callers must clear TreeView1.Nodes first. IsInit is not read. Each department
    /// costs one more query, so a tree of 5 departments makes 6 calls to GetDepartmentByFid.
    /// </summary>
    protected void Init_TreeView(string IsInit, string fid)
    {
        IList<DepartmentInfo> di_list = new System.Collections.Generic.List<DepartmentInfo>();
        CRM.BLL.Department department = new CRM.BLL.Department();
        di_list = department.GetDepartmentByFid(Session["CID"].ToString(), fid);
        for (int i = 0; i < di_list.Count; i++)
        {
            TreeNode node = new TreeNode();
            node.Text = di_list[i].部门名称;
            node.Value = di_list[i].ID.ToString();
            node.SelectAction = TreeNodeSelectAction.Select;
            this.TreeView1.Nodes.Add(node);
            CreateNode(node, di_list[i].ID.ToString());
        }
    }
    /// <summary>
    /// Depth-first recursion: each child is attached under node and then gets its own children,
    /// stopping when a department has none.
    /// </summary>
    protected void CreateNode(TreeNode node, string fid)
    {
        IList<DepartmentInfo> di_list = new System.Collections.Generic.List<DepartmentInfo>();
        CRM.BLL.Department department = new CRM.BLL.Department();
        di_list = department.GetDepartmentByFid(Session["CID"].ToString(), fid);
        for (int i = 0; i < di_list.Count; i++)
        {
            TreeNode newnode = new TreeNode();
            newnode.Text = di_list[i].部门名称;
            newnode.Value = di_list[i].ID.ToString();
            newnode.SelectAction = TreeNodeSelectAction.Select;

            node.ChildNodes.Add(newnode);

            CreateNode(newnode, di_list[i].ID.ToString());
        }
    }
    protected void TreeView1_SelectedNodeChanged(object sender, EventArgs e)
    {
        IList<DepartmentInfo> di_list = new System.Collections.Generic.List<DepartmentInfo>();
        CRM.BLL.Department department = new CRM.BLL.Department();
        // The node's Value is the department id set while building the tree, so it can be looked
        // up directly.
        di_list = department.GetDepartmentById(Session["CID"].ToString(), TreeView1.SelectedNode.Value.ToString());
        if (di_list.Count > 0)
        {
            this.txtDepartmentName.Text = di_list[0].部门名称;
            this.txtNo.Text = di_list[0].序号.ToString();
            // Parent id "0" matches the "无上级" entry that Init_Data always puts first in the
            // drop-down.
            if (di_list[0].上级部门.ToString()!="0")
            {
                this.ddlPreDepart.SelectedValue = di_list[0].上级部门.ToString();
            }
            else
            {
                this.ddlPreDepart.SelectedValue = "0";
            }
            

        }
    }
    protected void Init_Data()
    {
        // Clearing first keeps repeated calls after each change from duplicating the list.
        ddlPreDepart.Items.Clear();

        // Each row supplies its 部门名称 column as the shown text and its id column as the value that
        // later becomes 上级部门.
        DataTable data = CRM.Common.InitData.GetDepartmentByCid(Session["Cid"].ToString());

        this.ddlPreDepart.Items.Add(new ListItem("无上级", "0"));

        for (int i = 0; i < data.Rows.Count; i++)
        {
            this.ddlPreDepart.Items.Add(new ListItem(data.Rows[i]["部门名称"].ToString(), data.Rows[i]["id"].ToString()));
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // SelectedValue is empty when no tree node is selected.
        string id=this.TreeView1.SelectedValue;
        if (string.IsNullOrEmpty(id))
        {
            // The alert key is registered only once per response.
            if (!IsClientScriptBlockRegistered("Edit"))
            {
                RegisterClientScriptBlock("Edit", "<script>alert('未选择部门!')</script>");
            }
        }
        else
        {
            
            CRM.Model.DepartmentInfo dInfo = new CRM.Model.DepartmentInfo();

            dInfo.ID = int.Parse(id);
            dInfo.部门名称 = this.txtDepartmentName.Text.Trim();
            dInfo.序号 = int.Parse(this.txtNo.Text.Trim());
            // The parent comes from the drop-down, so "0" saves the department as a root.
            dInfo.上级部门 = int.Parse(this.ddlPreDepart.SelectedValue);

            CRM.BLL.Department department = new CRM.BLL.Department();
            department.DepartmentUpdateById(dInfo);
            // Init_TreeView only appends, so the old nodes must be removed first or every
            // department would appear twice.
            TreeView1.Nodes.Clear();
            this.Init_TreeView("1", "0");
            TreeView1.ExpandAll();
            // The drop-down is rebuilt as well so a renamed department shows its new name as a
            // parent choice.
            this.Init_Data();
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string id = this.TreeView1.SelectedValue;
        if (string.IsNullOrEmpty(id))
        {
            if (!IsClientScriptBlockRegistered("Edit"))
            {
                RegisterClientScriptBlock("Edit", "<script>alert('未选择部门!')</script>");
            }
        }
        else
        {
            CRM.BLL.Department department = new CRM.BLL.Department();
            // Unlike the update, the delete also passes the session id alongside the department
            // id.
            department.DepartmentDeleteById(Session["CID"].ToString(), id);
            TreeView1.Nodes.Clear();
            this.Init_TreeView("1", "0");
            TreeView1.ExpandAll();
            this.Init_Data();
        }
    }
    /// <summary>
    /// Adds a department under the parent chosen in the drop-down; no tree selection is needed.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {

        CRM.Model.DepartmentInfo dInfo = new CRM.Model.DepartmentInfo();


        dInfo.CID = int.Parse(Session["CID"].ToString());
        dInfo.部门名称 = this.txtDepartmentName.Text.Trim();
        // int.Parse throws on a blank or non-numeric 序号, so DepartmentAdd is never reached.
        dInfo.序号 = int.Parse(this.txtNo.Text.Trim());
        dInfo.上级部门 = int.Parse(this.ddlPreDepart.SelectedValue);

        CRM.BLL.Department department = new CRM.BLL.Department();
        department.DepartmentAdd(dInfo);
        this.Init_Data();
        TreeView1.Nodes.Clear();
        this.Init_TreeView("1", "0");
        TreeView1.ExpandAll();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();

        if (!IsPostBack)
        {
            // Tree and drop-down are built only on the first request; on postbacks view state
            // restores them until a change rebuilds them.
            this.Init_TreeView("1", "0");
            this.Init_Data();
        }

    }
}
