/*
 * Builds the left-hand menu tree from menu items, showing only those the logged-in user has rights
 * to. Init_TreeView loads items under parent id "0", and CreateNode recurses into each item's
 * children, with both using the same rights test. Links open in the frame named Right, and a
 * logout link always closes the list.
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

using System.Collections.Generic;




public partial class Left : System.Web.UI.Page

{
    protected void Init_TreeView(string IsInit, string fid)
    {
        IList<CRM.Model.MenuInfo> lm;

        CRM.BLL.Menu bll = new CRM.BLL.Menu();

        //绑定根节点
        lm = bll.GetMenuByFid(fid);
        for (int i = 0; i < lm.Count; i++)
        {
            TreeNode myNode = new TreeNode();

            myNode.Text = lm[i].菜单名称;
            myNode.SelectAction = TreeNodeSelectAction.Expand;        
            myNode.NavigateUrl = lm[i].文件路径;
            myNode.Target = "Right";
            // The rights row is read again for every item, and its first row's 权限 column is
            // searched for "|id,". With "|3,|7,", item 3 matches but item 37 does not.
            DataTable dt = CRM.Common.InitData.GetEmployeesRight(Session["LoginID"].ToString());
            if (dt.Rows[0]["权限"].ToString().IndexOf("|" + lm[i].ID.ToString() + ",") > -1)
            {
                TreeView1.Nodes.Add(myNode);
            }
            // Children are built even when the user cannot see this item, but they hang under a
            // node never added to the tree, so they stay hidden.
            CreateNode(myNode, lm[i].ID.ToString());
        }
        TreeNode m = new TreeNode();
        m.Text = "注销";
        m.NavigateUrl = "LoginOut.aspx";
        TreeView1.Nodes.Add(m);
    }

    protected void CreateNode(TreeNode node, string fid)
    {

        IList<CRM.Model.MenuInfo> lm;

        CRM.BLL.Menu bll = new CRM.BLL.Menu();
        lm = bll.GetMenuByFid(fid);
        for (int i = 0; i < lm.Count; i++)
        {
            TreeNode myNode = new TreeNode();

            myNode.Text = lm[i].菜单名称;
            myNode.NavigateUrl = lm[i].文件路径;
            myNode.Target = "Right";
            myNode.SelectAction = TreeNodeSelectAction.Expand;
            DataTable dt = CRM.Common.InitData.GetEmployeesRight(Session["LoginID"].ToString());
            if (dt.Rows[0]["权限"].ToString().IndexOf("|" + lm[i].ID.ToString() + ",") > -1)
            {
                node.ChildNodes.Add(myNode);
            }
            CreateNode(myNode, lm[i].ID.ToString());
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Called before the tree is built, because the rights lookup needs Session["LoginID"].
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            //树型菜单初始化
            Init_TreeView("1","0");
        }
    }

}
