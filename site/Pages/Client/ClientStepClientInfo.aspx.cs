/*
 * Shows one client read-only in the same ClientInfo1 control used by the client edit page. On the
 * first request, Bind fills the inner fields from the record named by ClientID and rebuilds the
 * province list for Session CID before selecting the client's province. After that, in every case,
 * it hides both buttons and HyperLink1 and disables the sales list. The name box itself is not
 * disabled here.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using CRM.Model;
using CRM.BLL;
using CRM.Common;
using CRM.Common.Control;
using System.Web.UI.HtmlControls;

public partial class Pages_Client_ClientStepClientInfo : System.Web.UI.Page
{
    protected void Bind()
    {
        // Called first, so the assignments below replace whatever it sets.
        ClientInfo1.InitData();
        // With no ClientID, or no matching record, the fields keep what InitData set, and only the
        // hiding of buttons and the link at the end applies.
        if (!string.IsNullOrEmpty(Request.QueryString["ClientID"]))
        {
            IList<ClientBasicInfo> clients = new List<ClientBasicInfo>();
            ClientBasic client = new ClientBasic();
            clients = client.GetClientBasicById(Request.QueryString["ClientID"].ToString());
            if (clients.Count > 0)
            {

                ((TextBox)ClientInfo1.FindControl("txtClientName")).Text = clients[0].客户名称;

                ((TextBox)ClientInfo1.FindControl("txtClientTel")).Text = clients[0].客户电话;
                ((TextBox)ClientInfo1.FindControl("txtClientSax")).Text = clients[0].客户传真;
                ((TextBox)ClientInfo1.FindControl("txtContacter")).Text = clients[0].主联系人;
                ((TextBox)ClientInfo1.FindControl("txtContactMobile")).Text = clients[0].联系手机;
                ((TextBox)ClientInfo1.FindControl("txtAddr")).Text = clients[0].详细地址;
                ((TextBox)ClientInfo1.FindControl("txtClientEmail")).Text = clients[0].电子邮箱;
                ((TextBox)ClientInfo1.FindControl("txtBz")).Text = clients[0].备注;
                ((DropDownList)ClientInfo1.FindControl("ddlSales")).SelectedValue = clients[0].业务员.ToString();
                ((DropDownList)ClientInfo1.FindControl("ddlSales")).Enabled = false;
                ((DropDownList)ClientInfo1.FindControl("ddlClientPhase")).SelectedValue = clients[0].客户阶段.ToString();
                ((DropDownList)ClientInfo1.FindControl("ddlClientType")).SelectedValue = clients[0].客户类型.ToString();
                ((DropDownList)ClientInfo1.FindControl("ddlClientStatus")).SelectedValue = clients[0].客户状态.ToString();
                ((DropDownList)ClientInfo1.FindControl("ddlClientRank")).SelectedValue = clients[0].客户级别.ToString();
                // The province list is rebuilt here from the provinces for Session CID, with a
                // "-1" placeholder first. This lets the record's province be selected from that
                // list.
                DropDownList ddlProvince = (DropDownList)ClientInfo1.FindControl("ddlProvince");
                ddlProvince.Items.Clear();
                ddlProvince.Items.Add(new ListItem("请选择", "-1"));
                System.Data.DataTable dr = InitData.GetProvinceByCid(Session["CID"].ToString());
                if (dr.Rows.Count > 0)
                {
                    for (int i = 0; i < dr.Rows.Count; i++)
                    {
                        ddlProvince.Items.Add(new ListItem(dr.Rows[i]["名称"].ToString(), dr.Rows[i]["id"].ToString()));
                    }
                }
                // The record's 省份 must be one of the listed ids, or SelectedValue throws
                // ArgumentOutOfRangeException. The same rule applies to the city selection that
                // follows the rebinding of the city list.
                ddlProvince.SelectedValue = clients[0].省份.ToString();
                ((DropDownList)ClientInfo1.FindControl("ddlCity")).DataSource = InitData.GetCityByProvince(clients[0].省份.ToString());
                ((DropDownList)ClientInfo1.FindControl("ddlCity")).DataTextField = "名称";
                ((DropDownList)ClientInfo1.FindControl("ddlCity")).DataValueField = "id";
                ((DropDownList)ClientInfo1.FindControl("ddlCity")).DataBind();
                ((DropDownList)ClientInfo1.FindControl("ddlCity")).SelectedValue = clients[0].地区.ToString();
                ((TextBox)ClientInfo1.FindControl("txtContactDepartment")).Text = clients[0].部门;

                ((TextBox)ClientInfo1.FindControl("txtContactRole")).Text = clients[0].职务;
            }
        }
        ((Button)ClientInfo1.FindControl("Button1")).Visible = false;
        ((Button)ClientInfo1.FindControl("Button2")).Visible = false;
        ((DropDownList)ClientInfo1.FindControl("ddlSales")).Enabled = false;
        ((HyperLink)ClientInfo1.FindControl("HyperLink1")).Visible = false;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps a postback from reloading the record.
        if (!IsPostBack)
        {
            Bind();
        }
    }
}
