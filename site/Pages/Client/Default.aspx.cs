/*
 * Client list page built on CRM.Common.Login. Selecting a client sends the browser to
 * ClientInfo.aspx for that client, ADD opens ClientInfo.aspx empty, and DEL deletes the checked
 * clients owned by the current login and then rebinds the list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CRM.BLL;

public partial class Pages_Client_Default : CRM.Common.Login
{
    protected void ClientList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        string clientID;
        clientID = this.ClientList1.ClientID;
        // Unlike ClientContact.aspx, it registers without checking the key first; ASP.NET ignores
        // a second block registered under the same key.
        this.RegisterClientScriptBlock("ClientInfo", "<script language=javascript>location.href='/Pages/Client/ClientInfo.aspx?ClientID=" + clientID + "';</script>");
    }
    protected void ClientList1_RowCommand(object sender, EventArgs e)
    {
        if (ClientList1.CommandName == "ADD")
        {
            this.RegisterClientScriptBlock("ADD", "<script language=javascript>location.href='/Pages/Client/ClientInfo.aspx';</script>");
        }
        // Deletes only the checked rows of the current page whose 业务员 matches Session["LoginID"],
        // skipping the rest without notice.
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
                        if (clientlist[0].业务员.ToString() == this.Session["LoginID"].ToString())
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
}
