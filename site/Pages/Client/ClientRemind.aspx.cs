/*
 * Pairs a client list (ClientList1) with a list of reminders for the selected client
 * (ClientRemindListControl1). Selecting a client rebinds the reminder list with three values: the
 * client ID, the client name taken from the row's LinkButton1 text, and the grid's selected index.
 * On the first request, the same three values can come from the query string to restore that
 * state. The ADD commands navigate to ClientRemindInfo.aspx through a registered script block. The
 * DEL commands delete each checked row whose stored 业务员 equals Session LoginID, then rebind the
 * affected list.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using CRM.Model;
using CRM.BLL;
public partial class Pages_Client_ClientRemind : System.Web.UI.Page
{

    /// <summary>
    /// Hides column 1 of the client grid. It then restores the reminder list when ClientID is in
    /// the query string; a missing ClientName or SelectedIndex is passed on as null.
    /// </summary>
    protected void Init_Data()
    {
        ((GridView)ClientList1.FindControl("GridView1")).Columns[1].Visible = false;
        if (Request.QueryString["ClientID"]!=null)
        {
            string ClientName = Request.QueryString["ClientName"];
            string SelectedIndex = Request.QueryString["SelectedIndex"];
            ClientRemindListControl1.Bind(Request.QueryString["ClientID"], ClientName, SelectedIndex);
            // SelectedIndex must be an integer string when present, or int.Parse throws
            // FormatException.
            if (!string.IsNullOrEmpty(SelectedIndex))
            {
                ((GridView)ClientList1.FindControl("GridView1")).SelectedIndex = int.Parse(SelectedIndex);
            }
        }

    }
    protected void ClientList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strClientID = ClientList1.ClientID;
        // Requires GridviewSelectedIndex to be a valid row index. Unlike the handlers further
        // down, nothing here checks it against -1.
        String strClientName = ((LinkButton)((GridView)ClientList1.FindControl("GridView1")).Rows[ClientList1.GridviewSelectedIndex].FindControl("LinkButton1")).Text;
        string strIndex = ((GridView)ClientList1.FindControl("GridView1")).SelectedIndex.ToString();
        ClientRemindListControl1.Bind(strClientID, strClientName, strIndex);
    }
    protected void ClientList1_RowCommand(object sender, EventArgs e)
    {

        // Add and delete are told apart by the command name exposed by ClientList1. Neither branch
        // runs for any other name.
        if (ClientList1.CommandName == "ADD")
        {
            String strClientID = ClientList1.ClientID;
            int SelIndex = ((GridView)ClientList1.FindControl("GridView1")).SelectedIndex;
            String strIndex = SelIndex.ToString();
            // The check on the key keeps the redirect script from being registered twice within
            // one request.
            if (!ClientScript.IsClientScriptBlockRegistered("AddClient"))
            {
                // The relative URL resolves against the current page's folder, so it reaches
                // ClientRemindInfo.aspx next to this page. The target page reads ClientID and
                // SelectedIndex from it.
                RegisterClientScriptBlock("AddClient", "<script language=javascript>location.href='ClientRemindInfo.aspx?ClientID=" + strClientID + "&SelectedIndex=" + strIndex + "';</script>");
            }
        }
        if (ClientList1.CommandName == "DEL")
        {
            for (int i = 0; i < ((GridView)ClientList1.FindControl("GridView1")).Rows.Count; i++)
            {

                CheckBox cb = (CheckBox)((GridView)ClientList1.FindControl("GridView1")).Rows[i].FindControl("CheckBox2");
                if (cb.Checked)
                {
                    // The grid's DataKeyNames must include id, or Values["id"] is null and
                    // ToString throws.
                    string strID = ((GridView)ClientList1.FindControl("GridView1")).DataKeys[i].Values["id"].ToString();
                    IList<ClientBasicInfo> clients = new List<ClientBasicInfo>();
                    ClientBasic client = new ClientBasic();
                    clients = client.GetClientBasicById(strID);
                    if (clients.Count > 0)
                    {
                        // A checked row is deleted only when its 业务员 equals Session LoginID. Rows
                        // owned by others are skipped without any message.
                        if (clients[0].业务员.ToString() == Session["LoginID"].ToString())
                        {
                            client.ClientBasicDeleteById(strID);
                        }
                    }

                }
            }
            // Rebinding after the loop makes the grid drop the deleted rows.
            ClientList1.Bind();
        }

    }
    /// <summary>
    /// Hides the first row of the grid's inner table, which is the header row when one is rendered.
    /// The handler runs for each bound row, so the same row is hidden repeatedly.
    /// </summary>
    protected void ClientList1_RowDataBound(object sender, EventArgs e)
    {
        ((GridView)ClientList1.FindControl("GridView1")).Controls[0].Controls[0].Visible = false;
    }

    protected void ClientRemindListControl1_RowCommand(object sender, EventArgs e)
    {

        if (ClientRemindListControl1.CommandName == "ADD")
        {
            String strClientID = ClientList1.ClientID;
            int Index = ((GridView)ClientList1.FindControl("GridView1")).SelectedIndex;
            // SelectedIndex is -1 when no client row is selected. In that case an alert is shown
            // instead of navigating.
            if (Index > -1)
            {

                if (!ClientScript.IsClientScriptBlockRegistered("AddRemind"))
                {
                    RegisterClientScriptBlock("ADDRemind", "<script language=javascript>location.href='/Pages/Client/ClientRemindInfo.aspx?ClientID=" + strClientID + "&SelectedIndex=" + Index + "';</script>");
                }
            }
            else
            {
                if (!ClientScript.IsClientScriptBlockRegistered("SelectClient"))
                {
                    RegisterClientScriptBlock("SelectClient", "<script language=javascript>alert('请选择客户')</script>");
                }
                // Ends the handler after the alert. Because the command name was ADD, the DEL
                // branch would not match anyway.
                return;
            }
        }
        if (ClientRemindListControl1.CommandName == "DEL")
        {

            for (int i = 0; i < ((GridView)ClientRemindListControl1.FindControl("GridView1")).Rows.Count; i++)
            {

                CheckBox cb = (CheckBox)((GridView)ClientRemindListControl1.FindControl("GridView1")).Rows[i].FindControl("CheckBox2");
                if (cb.Checked)
                {
                    string strID = ((GridView)ClientRemindListControl1.FindControl("GridView1")).DataKeys[i].Values["id"].ToString();
                    IList<ClientRemindInfo> clients = new List<ClientRemindInfo>();
                    ClientRemind client = new ClientRemind();
                    clients = client.GetClientRemindByID(strID);
                    if (clients.Count > 0)
                    {
                        int intAuthorID = clients[0].业务员;
                        // The reminder's 业务员 is compared with Session LoginID as strings: 7 and
                        // "7" match.
                        if (intAuthorID.ToString() == Session["LoginID"].ToString())
                        {
                            client.ClientRemindDeleteByID(strID);
                        }
                    }

                }
            }
            string strClientID = ClientList1.ClientID;
            String strClientName = "";
            // The name lookup is guarded here, so with no selection the reminder list is rebound
            // with an empty name and the index "-1".
            if (ClientList1.GridviewSelectedIndex > -1)
            {
                strClientName = ((LinkButton)((GridView)ClientList1.FindControl("GridView1")).Rows[ClientList1.GridviewSelectedIndex].FindControl("LinkButton1")).Text;
            }
            String strIndex = ((GridView)ClientList1.FindControl("GridView1")).SelectedIndex.ToString();

            ClientRemindListControl1.Bind(strClientID, strClientName, strIndex);
        }
    }
    protected void ClientRemindListControl1_PageIndexChanging(object sender, EventArgs e)
    {
        string strClientID = ClientList1.ClientID;
        String strClientName = "";
        if (ClientList1.GridviewSelectedIndex > -1)
        {
            strClientName = ((LinkButton)((GridView)ClientList1.FindControl("GridView1")).Rows[ClientList1.GridviewSelectedIndex].FindControl("LinkButton1")).Text;
        }
        String strIndex = ((GridView)ClientList1.FindControl("GridView1")).SelectedIndex.ToString();
        ((GridView)ClientRemindListControl1.FindControl("GridView1")).PageIndex = ClientRemindListControl1.PageIndex;
        ClientRemindListControl1.Bind(strClientID, strClientName, strIndex);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // First-request only, so the query-string state does not override the selections made on
        // later postbacks.
        if (!IsPostBack)
        {
            Init_Data();
        }
    }
}
