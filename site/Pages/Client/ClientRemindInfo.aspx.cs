/*
 * Adds or edits one client reminder. On the first request it builds a link back to
 * ClientRemind.aspx, fills the sales list for Session CID, defaults both dates to today, and then
 * loads the reminder named by ClientRemindID, if any. Button1 saves a new reminder for the
 * ClientID in the query string. Button2 saves changes to an existing reminder, and only for the
 * reminder's owner. Panel1 is shown whenever rblIsEnd holds any value other than "0".
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using CRM.Model;
using CRM.BLL;
public partial class Pages_Client_ClientRemindInfo : System.Web.UI.Page
{
    protected void Init_Data()
    {
        ddlSales.Items.Clear();
        // The "-1" placeholder is the only item when the query for Session CID returns no rows.
        ddlSales.Items.Add(new ListItem("请选择", "-1"));
        System.Data.DataTable dt = CRM.Common.InitData.GetSalesByCid(Session["CID"].ToString());
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Item values are eid values, so the later selection by Session LoginID requires
                // the login ID to be among them, or SelectedValue throws
                // ArgumentOutOfRangeException.
                ddlSales.Items.Add(new ListItem(dt.Rows[i]["姓名"].ToString(), dt.Rows[i]["eid"].ToString()));
            }
        }
        // Dates are written in the current culture's short format, and the save handlers parse
        // them back with DateTime.Parse in that same culture.
        txtDateTime1.Text = DateTime.Now.ToShortDateString();
        txtDateTime2.Text = DateTime.Now.ToShortDateString();
        if (rblIsEnd.SelectedValue == "0")
        {
            Panel1.Visible = false;

        }
        else
        {
            Panel1.Visible = true;
        }
    }
    protected void Bind()

    {
        if (!string.IsNullOrEmpty(Request.QueryString["ClientRemindID"]))
        {
            IList<ClientRemindInfo> clientreminds = new List<ClientRemindInfo>();
            ClientRemind cliremind = new ClientRemind();
            clientreminds = cliremind.GetClientRemindByID(Request.QueryString["ClientRemindID"].ToString());
            // An existing reminder switches the form to edit mode. Its stored dates, completion
            // flag and sales person replace the defaults set by Init_Data.
            if (clientreminds.Count > 0)
            {
                txtClientName.Text = CRM.Common.InitData.GetClientName(clientreminds[0].客户ID.ToString()).ToString();
                ddlSales.SelectedValue = clientreminds[0].业务员.ToString();
                ddlSales.Enabled = false;
                txtContent.Text = clientreminds[0].提醒内容;
                txtDateTime1.Text = clientreminds[0].提醒日期.ToShortDateString();
                txtDateTime2.Text = clientreminds[0].完成日期.ToShortDateString();
                rblIsEnd.SelectedValue = clientreminds[0].是否完成.ToString();
                if (rblIsEnd.SelectedValue == "0")
                {
                    Panel1.Visible = false;

                }
                else
                {
                    Panel1.Visible = true;
                }
                // Button2 is shown only to the owner, but Button2_Click checks ownership again
                // when saving.
                if (clientreminds[0].业务员.ToString() != Session["LoginID"].ToString())
                {
                    Button2.Visible = false;

                }
                else
                {
                    Button2.Visible = true;
                }
                Button1.Visible = false;
            }
            else
            {
                // A ClientRemindID with no match falls back to add mode. In that case the client
                // name and sales person are left unset.
                Button1.Visible = true;
                Button2.Visible = false;
            }
        }
        else
        {
            // Add mode takes the client from ClientID and locks the sales person to the current
            // login.
            txtClientName.Text = CRM.Common.InitData.GetClientName(Request.QueryString["ClientID"]).ToString();
            ddlSales.SelectedValue = Session["LoginID"].ToString();
            ddlSales.Enabled = false;
            Button1.Visible = true;
            Button2.Visible = false;
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        ClientRemindInfo cliremind = new ClientRemindInfo();
        cliremind.CID = int.Parse(Session["CID"].ToString());
        // ClientID must be an integer in the query string, or int.Parse throws.
        cliremind.客户ID = int.Parse(Request.QueryString["ClientID"].ToString());
        cliremind.提醒内容 = txtContent.Text.Trim();
        cliremind.提醒日期 = DateTime.Parse(txtDateTime1.Text.Trim());
        cliremind.是否完成 = int.Parse(rblIsEnd.SelectedValue);
        cliremind.完成日期 = DateTime.Parse(txtDateTime2.Text.Trim());
        // Converting Now to a string and back drops the fractional seconds: 10:15:30.742 is stored
        // as 10:15:30.
        cliremind.创建日期 = DateTime.Parse(DateTime.Now.ToString());
        // The new reminder is owned by the logged-in user. That owner is what later edits and
        // deletes are checked against.
        cliremind.业务员 = int.Parse(Session["LoginID"].ToString());
        ClientRemind clientremind1 = new ClientRemind();
        clientremind1.ClientRemindAdd(cliremind);
        Label1.Text = "添加成功";
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        ClientRemind clientremind1 = new ClientRemind();
        IList<ClientRemindInfo> existing = clientremind1.GetClientRemindByID(Request.QueryString["ClientRemindID"].ToString());
        // Reloads the reminder and repeats the owner check at save time, returning without any
        // message when it fails.
        if (existing.Count == 0 || existing[0].业务员.ToString() != Session["LoginID"].ToString())
        {
            return;
        }
        ClientRemindInfo cliremind = new ClientRemindInfo();
        cliremind.提醒内容 = txtContent.Text.Trim();
        cliremind.提醒日期 = DateTime.Parse(txtDateTime1.Text.Trim());
        cliremind.是否完成 = int.Parse(rblIsEnd.SelectedValue);
        cliremind.完成日期 = DateTime.Parse(txtDateTime2.Text.Trim());
        cliremind.创建日期 = DateTime.Parse(DateTime.Now.ToString());
        // The record to update comes from the query string, not from the form.
        cliremind.ID = int.Parse(Request.QueryString["ClientRemindID"].ToString());
        clientremind1.ClientRemindEdit(cliremind);
        Label1.Text = "修改成功！";
    }
    protected void rblIsEnd_TextChanged(object sender, EventArgs e)
    {
        // Same visibility rule as in Init_Data and Bind, applied when the choice changes on a
        // postback.
        if (rblIsEnd.SelectedValue == "0")
        {
            Panel1.Visible = false;

        }
        else
        {
            Panel1.Visible = true;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Missing query values become empty strings in this URL. ClientRemind.aspx uses these
            // values on its first load to reselect the client.
            HyperLink1.NavigateUrl = "/Pages/Client/ClientRemind.aspx?ClientID=" + Request.QueryString["ClientID"] + "&ClientName=" + Request.QueryString["ClientName"] + "&SelectedIndex=" + Request.QueryString["SelectedIndex"];
            // Init_Data must run before Bind: it fills ddlSales before Bind selects a value, and
            // it sets default dates that Bind then replaces in edit mode.
            Init_Data();
            Bind();
        }
    }
}
