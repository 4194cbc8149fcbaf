/*
 * Shows the clients visible to the logged-in employee in a grid keyed by id, and passes the grid
 * and button events on to the hosting page. The add and delete buttons store "ADD" or "DEL" in
 * CommandName, kept in ViewState, before raising RowCommand, so the page can tell them apart. The
 * page reads the selection through ClientID and GridviewSelectedIndex.
 */
using System;
using CRM.BLL;

namespace CRM.Common.Control
{
    /// <summary>
    /// 客户列表：列出员工按其权限组的数据权限可见的客户。
    /// </summary>
    public partial class ClientListControl : System.Web.UI.UserControl
    {
        public event EventHandler SelectedIndexChanged;
        public event EventHandler RowCommand;
        public event EventHandler RowDataBound;

        /// <summary>添加为 "ADD"，删除为 "DEL"</summary>
        public string CommandName
        {
            get { return (string)ViewState["CommandName"]; }
            set { ViewState["CommandName"] = value; }
        }

        public int GridviewSelectedIndex
        {
            get { return GridView1.SelectedIndex; }
        }

        /// <summary>选中客户的编号，未选中时为空串</summary>
        public new string ClientID
        {
            // Reads the id data key of the selected row. When the selected index is -1, it returns
            // an empty string.
            get { return GridView1.SelectedIndex > -1 ? GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString() : ""; }
        }

        public void Bind()
        {
            GridView1.DataSource = new ClientBasic().GetClientBasicByEmployee(Session["CID"].ToString(), Session["LoginID"].ToString());
            GridView1.DataKeyNames = new string[] { "id" };
            GridView1.DataBind();
            // RowDataBound is raised once after binding, not once per row, and only when the grid
            // has at least one row.
            if (GridView1.Rows.Count > 0 && RowDataBound != null)
            {
                RowDataBound(this, EventArgs.Empty);
            }
        }

        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            CommandName = "ADD";
            if (RowCommand != null)
            {
                RowCommand(this, e);
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            CommandName = "DEL";
            if (RowCommand != null)
            {
                RowCommand(this, e);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            CRM.Common.Login.IsLogin();
            // The grid is bound only on the first load. On a postback it is refreshed only when
            // the page calls Bind.
            if (!IsPostBack)
            {
                Bind();
            }
        }
    }
}
