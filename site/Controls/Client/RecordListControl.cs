/*
 * Base for a client's record lists. A subclass supplies the rows through GetRecords and the card
 * address through CardUrl, and this class binds them to a grid keyed by id. Bind stores a query
 * suffix in ViewState, and the Open row command appends it to the card link, carrying the client
 * id, the URL-encoded name and the list selection. Add and delete clicks set CommandName before
 * raising RowCommand. Paging stores the new index in PageIndex before raising PageIndexChanging.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;

namespace CRM.Common.Control
{
    /// <summary>
    /// 一个客户的记录列表（联系记录、提醒）：勾选列、打开记录卡的链接、添加和删除按钮。
    /// </summary>
    public abstract class RecordListControl : System.Web.UI.UserControl
    {
        protected GridView GridView1;
        protected Panel Panel1;
        protected Button Button1;
        protected Button Button2;

        /// <summary>客户的记录，每行有 id 列</summary>
        protected abstract DataTable GetRecords(string clientID);

        /// <summary>记录卡的地址，后接记录编号</summary>
        protected abstract string CardUrl { get; }

        public event EventHandler RowCommand;
        public event EventHandler PageIndexChanging;
        public event EventHandler RowDataBound;

        /// <summary>添加为 "ADD"，删除为 "DEL"</summary>
        public string CommandName
        {
            get { return (string)ViewState["CommandName"]; }
            set { ViewState["CommandName"] = value; }
        }

        /// <summary>翻页时要去的页</summary>
        public int PageIndex
        {
            // Gives 0 until a page change has been stored.
            get { return ViewState["PageIndex"] == null ? 0 : (int)ViewState["PageIndex"]; }
            set { ViewState["PageIndex"] = value; }
        }

        public void Bind(string clientID)
        {
            // Empty name and selection still give a suffix such as
            // "&ClientID=5&ClientName=&SelectedIndex=".
            Bind(clientID, "", "");
        }

        /// <summary>列出客户的记录；客户名称和客户列表的选中行随记录链接传给记录页，返回时恢复</summary>
        public void Bind(string clientID, string clientName, string selectedIndex)
        {
            // Only the name is URL-encoded. For example, client 5 with selection 2 yields
            // "&ClientID=5&ClientName=" followed by the encoded name and "&SelectedIndex=2".
            ViewState["Query"] = "&ClientID=" + clientID + "&ClientName=" + HttpUtility.UrlEncode(clientName) + "&SelectedIndex=" + selectedIndex;
            GridView1.DataSource = GetRecords(clientID);
            GridView1.DataKeyNames = new string[] { "id" };
            GridView1.DataBind();
            if (GridView1.Rows.Count > 0 && RowDataBound != null)
            {
                RowDataBound(this, EventArgs.Empty);
            }
        }

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Open")
            {
                // CardUrl ends with a record-id parameter, so the command argument becomes its
                // value, followed by the stored query. Response.Redirect ends the current
                // response.
                Response.Redirect(CardUrl + e.CommandArgument + ViewState["Query"]);
            }
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Neither the grid's page nor its rows are changed here. The PageIndexChanging handler
            // has to read PageIndex and rebind.
            PageIndex = e.NewPageIndex;
            if (PageIndexChanging != null)
            {
                PageIndexChanging(this, e);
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
    }
}
