/*
 * Builds the left-hand navigation tree from a menu hierarchy and shows only the items the
 * logged-in employee may use. Page_Load runs the login check and, on the first request only, calls
 * Init_TreeView with parent ID "0". Init_TreeView adds the top-level nodes, and CreateNode
 * recursively attaches each menu's children beneath its node. Both methods read the permission row
 * for Session["LoginID"] and test each menu ID against its 权限 string. A logout node is appended
 * last.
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
using CRM.BLL;
using System.Collections.Generic;
using CRM.Model;

public partial class Controls_MasterLeft : System.Web.UI.UserControl
{
    protected void Init_TreeView(string IsInit, string fid)
    {
        IList<MenuInfo> menus;
        CRM.BLL.Menu menu = new CRM.BLL.Menu();

        menus = menu.GetMenuByFid(fid);
        for (int i = 0; i < menus.Count; i++)
        {
            TreeNode node = new TreeNode();
            node.Text = menus[i].菜单名称;
            node.SelectAction = TreeNodeSelectAction.Expand;
            node.NavigateUrl = "../" + menus[i].文件路径;

            node.Target = "_self";

            DataTable dt = CRM.Common.InitData.GetEmployeesRight(Session["LoginID"].ToString());
            // A menu is shown only if 权限 contains "|ID,", so for ID 2 the text "|12," does not
            // match, because the pipe must come directly before the ID.
            if (dt.Rows[0]["权限"].ToString().IndexOf("|" + menus[i].ID.ToString() + ",") > -1)
            {
                TreeView1.Nodes.Add(node);
            }
            CreateNode(node, menus[i].ID.ToString());
        }
        TreeNode n1 = new TreeNode();
        n1.Text = "注销";
        n1.NavigateUrl = "../LoginOut.aspx";
        TreeView1.Nodes.Add(n1);
    }


    protected void CreateNode(TreeNode node, string fid)
    {
        IList<MenuInfo> menus;
        CRM.BLL.Menu menu = new CRM.BLL.Menu();

        menus = menu.GetMenuByFid(fid);

        for (int i = 0; i < menus.Count; i++)
        {
            TreeNode node1 = new TreeNode();
            node1.Text = menus[i].菜单名称;
            node1.NavigateUrl = "../" + menus[i].文件路径;
            node1.Target = "_self";
            node1.SelectAction = TreeNodeSelectAction.Expand;

            DataTable dt = CRM.Common.InitData.GetEmployeesRight(Session["LoginID"].ToString());
            if (dt.Rows[0]["权限"].ToString().IndexOf("|" + menus[i].ID.ToString() + ",") > -1)
            {
                node.ChildNodes.Add(node1);
            }
            // The recursion stops when GetMenuByFid returns no children for an ID.
            CreateNode(node1, menus[i].ID.ToString());
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            // This runs only on the first request, and on postbacks the TreeView restores its
            // nodes from view state.
            Init_TreeView("1", "0");
        }
    }
}
