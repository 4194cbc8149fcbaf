/*
 * Pairs a client list (ClientList1) with a list of contact records (ClientContactList1): choosing
 * a client rebinds the contact list for that client, and the add and delete commands of both lists
 * are handled here. On first load, the query-string values ClientID, ClientName and SelectedIndex
 * restore an earlier selection, so the detail page can link back to the same state. Each rebind of
 * ClientContactList1 passes three strings: the client ID, the text of the selected row's
 * LinkButton1 and the grid's selected row index. Deletes in both lists remove only records whose
 * 业务员 value, as text, equals Session["LoginID"].
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CRM.Model;
using CRM.BLL;

public partial class Pages_Client_ClientContact : System.Web.UI.Page
{
    private string ClientID;

    /// <summary>
    /// Called only on the first request, from Page_Load. It hides column 1 of the client grid and,
    /// when a ClientID is in the query string, binds the contact list and reselects the client row.
    /// </summary>
    protected void Init_Data()
    {
        //隐藏客户列表的复选框
        GridView GridView1 = (GridView)ClientList1.FindControl("GridView1");
        GridView1.Columns[1].Visible = false;

        if (Request.QueryString["ClientID"] != null)
        {
            string sClientName = Request.QueryString["ClientName"];
            string sClientListIndex = Request.QueryString["SelectedIndex"].ToString();
            this.ClientContactList1.Bind(Request.QueryString["ClientID"],sClientName,sClientListIndex);
            // An empty index leaves the grid's selection alone. A value such as "3" selects the
            // fourth row of the current page, and int.Parse throws on text that is not a number.
            if (!String.IsNullOrEmpty(sClientListIndex))
            {
                GridView1.SelectedIndex = int.Parse(sClientListIndex);
            }
         }
    }

    /// <summary>
    /// Reads the client name from LinkButton1 in the row at GridviewSelectedIndex and the grid's
    /// SelectedIndex as text, then rebinds the contact list for the newly chosen client.
    /// </summary>
    protected void ClientList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        string clientID;
        clientID = this.ClientList1.ClientID;
        string clientName;
        clientName = ((LinkButton)((GridView)this.ClientList1.FindControl("GridView1")).Rows[this.ClientList1.GridviewSelectedIndex].FindControl("LinkButton1")).Text;
        string SelectedIndex;
        SelectedIndex = ((GridView)this.ClientList1.FindControl("GridView1")).SelectedIndex.ToString();
        this.ClientContactList1.Bind(clientID, clientName, SelectedIndex);
    }
    /// <summary>
    /// CommandName is read from ClientList1 itself, which exposes the command raised inside its
    /// grid.
    /// </summary>
    protected void ClientList1_RowCommand(object sender, EventArgs e)
    {
        if (ClientList1.CommandName == "ADD")
        {
            string clientID;
            clientID = this.ClientList1.ClientID;
            int i = ((GridView)this.ClientList1.FindControl("GridView1")).SelectedIndex;
            string SelectedIndex;
            SelectedIndex = i.ToString();
            // The key is checked before registering so that only one redirect block is emitted per
            // request. SelectedIndex is -1 when no row is selected.
            if (!this.ClientScript.IsClientScriptBlockRegistered("AddClient"))
            {
                // The redirect happens in the browser once the response renders. The relative URL
                // resolves against the current folder, /Pages/Client/.
                this.RegisterClientScriptBlock("AddClient", "<script language=javascript>location.href='ClientContactInfo.aspx?ClientID=" + clientID + "&SelectedIndex=" + SelectedIndex + "';</script>");
             }
        }
        // Walks only the rows of the grid's current page. For each checked CheckBox2 it reads data
        // key "id", loads the client and deletes it only when the current login owns it; rows
        // owned by others are skipped without notice.
        if (ClientList1.CommandName == "DEL")
        {
            for (int i = 0; i < ((GridView)this.ClientList1.FindControl("GridView1")).Rows.Count; i++)
            {
                CheckBox cbX = (CheckBox)((GridView)this.ClientList1.FindControl("GridView1")).Rows[i].FindControl("CheckBox2");
                if (cbX.Checked)
                {
                    string id = ((GridView)this.ClientList1.FindControl("GridView1")).DataKeys[i].Values["id"].ToString();
                    IList<CRM.Model.ClientBasicInfo> clientlist = new List<CRM.Model.ClientBasicInfo>();
                    CRM.BLL.ClientBasic bllClientBasic = new CRM.BLL.ClientBasic();
                    clientlist = bllClientBasic.GetClientBasicById(id);
                    if (clientlist.Count > 0)
                    {
                        if (clientlist[0].业务员.ToString() == Session["LoginID"].ToString())
                        {
                            bllClientBasic.ClientBasicDeleteById(id);
                         }
                     }
                }
            }
            // Rebinds after the loop so that deleted clients drop out of the list.
            ClientList1.Bind();
        }
     }
    protected void ClientList1_RowDataBound(object sender, EventArgs e)
    {
        GridView GridView1 = (GridView)this.ClientList1.FindControl("GridView1");
        // Runs once for each bound row, so the same hide is repeated; setting Visible to false
        // again changes nothing.
        GridView1.Controls[0].Controls[0].Visible = false;//隐藏表头复选框
    }
    /// <summary>
    /// ADD needs a selected client row: for an index of 0 or more it redirects to the detail page,
    /// and for -1 it shows an alert and stops.
    /// </summary>
    protected void ClientContactList1_RowCommand(object sender, EventArgs e)
    {
        if (ClientContactList1.CommandName == "ADD")
        {
            string clientID;
            clientID = this.ClientList1.ClientID;
            int i = ((GridView)this.ClientList1.FindControl("GridView1")).SelectedIndex;
            if (i > -1)
            {
                if (!this.ClientScript.IsClientScriptBlockRegistered("AddContact"))
                {
                    this.RegisterClientScriptBlock("ADDContact", "<script language=javascript>location.href='/Pages/Client/ClientContactInfo.aspx?ClientID=" + clientID + "&SelectedIndex=" + i + "';</script>");
                }
            }
            else
            {
                if (!this.ClientScript.IsClientScriptBlockRegistered("SelectClient"))
                {
                    this.RegisterClientScriptBlock("SelectClient", "<script language=javascript>alert('请选择客户')</script>");
                }
                return;
            }
        }
        // Same ownership-checked delete as for clients, but on the contact grid and comparing the
        // integer 业务员 of each contact.
        if (ClientContactList1.CommandName == "DEL")
        {
            for (int i = 0; i < ((GridView)this.ClientContactList1.FindControl("GridView1")).Rows.Count; i++)
            {
                CheckBox cbX = (CheckBox)((GridView)this.ClientContactList1.FindControl("GridView1")).Rows[i].FindControl("CheckBox2");
                if (cbX.Checked)
                {
                    string id = ((GridView)this.ClientContactList1.FindControl("GridView1")).DataKeys[i].Values["id"].ToString();
                    IList<CRM.Model.ClientContactInfo> clientlist = new List<CRM.Model.ClientContactInfo>();
                    CRM.BLL.ClientContact bllClientContact = new CRM.BLL.ClientContact();
                    clientlist = bllClientContact.GetClientContactByID(id);
                    if (clientlist.Count > 0)
                    {
                        int iYwy = clientlist[0].业务员;
                        if (iYwy.ToString() == Session["LoginID"].ToString())
                        {
                            bllClientContact.ClientContactDeleteByID(id);
                        }
                    }
                }
            }
            string clientID;
            clientID = this.ClientList1.ClientID;
            string clientName="" ;
            // The guard keeps Rows from being indexed with -1 when no client is selected;
            // clientName then stays empty.
            if (ClientList1.GridviewSelectedIndex > -1)
            {
                clientName = ((LinkButton)((GridView)this.ClientList1.FindControl("GridView1")).Rows[this.ClientList1.GridviewSelectedIndex].FindControl("LinkButton1")).Text;
            }
            string SelectedIndex;
            SelectedIndex = ((GridView)this.ClientList1.FindControl("GridView1")).SelectedIndex.ToString();
            this.ClientContactList1.Bind(clientID,clientName, SelectedIndex);
        }
     }
    /// <summary>
    /// Copies the page index requested through ClientContactList1 onto its inner grid before
    /// rebinding, so Bind renders that page. Setting it after Bind would show the old page.
    /// </summary>
    protected void ClientContactList_PageIndexChanging(object sender, EventArgs e)
    {
        string clientID;
        clientID = this.ClientList1.ClientID;
        string clientName ="";
        if (ClientList1.GridviewSelectedIndex > -1)
        {
            clientName  = ((LinkButton)((GridView)this.ClientList1.FindControl("GridView1")).Rows[this.ClientList1.GridviewSelectedIndex].FindControl("LinkButton1")).Text;
        }
        string SelectedIndex;
        SelectedIndex = ((GridView)this.ClientList1.FindControl("GridView1")).SelectedIndex.ToString();
        GridView GridView1 = (GridView)this.ClientContactList1.FindControl("GridView1");
        GridView1.PageIndex = ClientContactList1.PageIndex;
        this.ClientContactList1.Bind(clientID,clientName, SelectedIndex);    
    }
    /// <summary>
    /// Postbacks skip Init_Data and rely on view state and the event handlers above.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //初始化数据
            Init_Data();
        }
    }
}
