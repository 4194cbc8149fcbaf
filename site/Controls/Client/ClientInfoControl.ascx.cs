/*
 * Fills the client card's drop-downs for the company in Session["CID"], keeps the city list in
 * step with the chosen province, and turns the form into a ClientBasicInfo that is either added as
 * a new client or saved over the client named by ?ClientID=. InitData has to run before Read,
 * because Read parses every list's selected value as an int. The "-1" placeholder that Fill puts
 * first is read as -1 when nothing is chosen. Saving only goes ahead when the stored client's 业务员
 * equals Session["LoginID"].
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using CRM.BLL;
using CRM.Model;

namespace CRM.Common.Control
{
    /// <summary>
    /// 客户资料卡：添加客户，保存 ?ClientID= 的客户。
    /// </summary>
    public partial class ClientInfoControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Clears the list and puts the "-1" placeholder first. AppendDataBoundItems keeps the
        /// placeholder when DataBind adds the source rows after it, and with a null source only the
        /// placeholder remains.
        /// </summary>
        private static void Fill(DropDownList list, object source, string textField, string valueField)
        {
            list.Items.Clear();
            list.Items.Add(new ListItem("请选择", "-1"));
            list.AppendDataBoundItems = true;
            list.DataSource = source;
            list.DataTextField = textField;
            list.DataValueField = valueField;
            list.DataBind();
        }

        /// <summary>绑定业务员、客户阶段、类型、状态、级别和省份下拉框</summary>
        public void InitData()
        {
            string cid = Session["CID"].ToString();
            Fill(ddlSales, CRM.Common.InitData.GetSalesByCid(cid), "姓名", "eid");
            Fill(ddlClientPhase, new ClientPhase().GetClientPhaseByCid(cid), "客户阶段", "ID");
            Fill(ddlClientType, new ClientType().GetClientTypeByCid(cid), "客户类型", "ID");
            Fill(ddlClientStatus, new ClientStatus().GetClientStatusByCid(cid), "客户状态", "ID");
            Fill(ddlClientRank, new ClientRank().GetClientRankByCid(cid), "客户级别", "ID");
            Fill(ddlProvince, CRM.Common.InitData.GetProvinceByCid(cid), "名称", "id");
            // The city list holds only the placeholder until a province is picked.
            Fill(ddlCity, null, "名称", "id");
        }

        protected void ddlProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the cities for the newly chosen province. Choosing the placeholder again
            // passes "-1" to the lookup.
            Fill(ddlCity, CRM.Common.InitData.GetCityByProvince(ddlProvince.SelectedValue), "名称", "id");
        }

        private ClientBasicInfo Read()
        {
            ClientBasicInfo model = new ClientBasicInfo();
            model.客户名称 = txtClientName.Text.Trim();
            model.客户电话 = txtClientTel.Text.Trim();
            model.客户传真 = txtClientSax.Text.Trim();
            model.主联系人 = txtContacter.Text.Trim();
            model.联系手机 = txtContactMobile.Text.Trim();
            model.详细地址 = txtAddr.Text.Trim();
            model.电子邮箱 = txtClientEmail.Text.Trim();
            model.备注 = txtBz.Text.Trim();
            model.部门 = txtContactDepartment.Text.Trim();
            model.职务 = txtContactRole.Text.Trim();
            // Each list value goes through int.Parse, so a value that is not an integer throws. An
            // unchosen list gives -1.
            model.业务员 = int.Parse(ddlSales.SelectedValue);
            model.客户阶段 = int.Parse(ddlClientPhase.SelectedValue);
            model.客户类型 = int.Parse(ddlClientType.SelectedValue);
            model.客户状态 = int.Parse(ddlClientStatus.SelectedValue);
            model.客户级别 = int.Parse(ddlClientRank.SelectedValue);
            model.省份 = int.Parse(ddlProvince.SelectedValue);
            model.地区 = int.Parse(ddlCity.SelectedValue);
            // The client's company comes from the session, not from the form.
            model.CID = int.Parse(Session["CID"].ToString());
            return model;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            new ClientBasic().ClientBasicAdd(Read());
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "AddClient", "<script>alert('添加成功')</script>");
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            ClientBasic bll = new ClientBasic();
            IList<ClientBasicInfo> existing = bll.GetClientBasicById(Request.QueryString["ClientID"]);
            // Returns without a message when no client matches the query-string id, or when the
            // stored salesperson is not the logged-in employee.
            if (existing.Count == 0 || existing[0].业务员.ToString() != Session["LoginID"].ToString())
            {
                return;
            }
            ClientBasicInfo model = Read();
            // The id is taken from the stored record rather than the form, so the update hits the
            // client that passed the check above.
            model.ID = existing[0].ID;
            bll.ClientBasicUpdateById(model);
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "EditClient", "<script>alert('修改成功')</script>");
        }
    }
}
