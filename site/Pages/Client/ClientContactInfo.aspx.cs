/*
 * Form for adding or editing a single client contact record. On first load, Page_Load builds the
 * back link from the incoming query values, Init_Data fills the lookup lists, and Bind either
 * loads the record named by ClientContactID or prepares an empty add form. Init_Data must run
 * first because Bind sets SelectedValue on the lists it fills. Button1 adds a record and Button2
 * saves changes; both build a CRM.Model.ClientContactInfo from the form, the session and the query
 * string and pass it to CRM.BLL.ClientContact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CRM.BLL;

public partial class Pages_Client_ClientContactInfo : System.Web.UI.Page
    {
    /// <summary>
    /// Fills the feedback-type, sales and rate lists with entries filtered by Session["CID"], each
    /// led by a placeholder with value "-1". It sets both dates to today and shows or hides Panel1
    /// from rblIsEnd.
    /// </summary>
    protected void Init_Data()
    {
        //客户反馈类型  ddlFeedbackType
        ClientFeedbackType clientFeedbackTypeBll = new ClientFeedbackType();
        IList<CRM.Model.ClientFeedbackTypeInfo> clientFeedbackTypeList = new List<CRM.Model.ClientFeedbackTypeInfo>();
        // Clearing before adding means running this again never duplicates entries.
        this.ddlFeedbackType.Items.Clear();
        this.ddlFeedbackType.Items.Add(new ListItem("请选择", "-1"));
        clientFeedbackTypeList = clientFeedbackTypeBll.GetClientFeedbackTypeByCid(Session["CID"].ToString());
        if (clientFeedbackTypeList.Count > 0)
        {
            for (int i = 0; i < clientFeedbackTypeList.Count; i++)
            {
                // Text is 联系类型 and value is ID, so the record's 联系反馈类型 must hold a type ID for
                // Bind to select it.
                this.ddlFeedbackType.Items.Add(new ListItem(clientFeedbackTypeList[i].联系类型.ToString(), clientFeedbackTypeList[i].ID.ToString()));
            }        
        }

        //销售人员  ddlSales
        this.ddlSales.Items.Clear();
        this.ddlSales.Items.Add(new ListItem("请选择", "-1"));
        DataTable dtSales = CRM.Common.InitData.GetSalesByCid(Session["CID"].ToString());
        if (dtSales.Rows.Count > 0)
        {
            for (int i = 0; i < dtSales.Rows.Count; i++)
            {
                // Uses the DataTable columns "姓名" for the text and "eid" for the value. Bind
                // selects Session["LoginID"] here, so those eid values must line up with login
                // IDs.
                this.ddlSales.Items.Add(new ListItem(dtSales.Rows[i]["姓名"].ToString(), dtSales.Rows[i]["eid"].ToString()));
            }
        }

        //rblClientRate
        ClientRate clientRateBll = new ClientRate();
        IList<CRM.Model.ClientRateInfo> clientRateList = new List<CRM.Model.ClientRateInfo>();
        this.rblClientRate.Items.Clear();
        this.rblClientRate.Items.Add(new ListItem("请选择","-1"));
        clientRateList = clientRateBll.GetClientRateByCid(Session["CID"].ToString());
        if (clientRateList.Count > 0)
        {
            for (int i = 0; i < clientRateList.Count; i++)
            {
                // The text joins 进度名称 and 进度描述 with a colon, for example "A" and "B" become "A:B";
                // the value is the rate ID.
                this.rblClientRate.Items.Add(new ListItem(clientRateList[i].进度名称.ToString() + ":" + clientRateList[i].进度描述.ToString(), clientRateList[i].ID.ToString()));
            }
        }
        // Index 0 is the "-1" placeholder, so saving without choosing a rate stores 进度 as -1.
        this.rblClientRate.SelectedIndex = 0;
        //txtDateTime1
        this.txtDateTime1.Text = DateTime.Now.ToShortDateString();
        //txtDateTime2
        this.txtDateTime2.Text = DateTime.Now.ToShortDateString();


        //Panel1
        if (this.rblIsEnd.SelectedValue == "0")
        {
            this.Panel1.Visible = false;
        }
        else
        {
            this.Panel1.Visible = true;
        }

    }
    /// <summary>
    /// With ClientContactID present it runs in edit mode and loads that record into the form;
    /// otherwise it runs in add mode for the client in ClientID.
    /// </summary>
    protected void Bind()
    {
        if (!String.IsNullOrEmpty(Request.QueryString["ClientContactID"]))
        {
            IList<CRM.Model.ClientContactInfo> clientContactList = new List<CRM.Model.ClientContactInfo>();
            ClientContact clientContactBll = new ClientContact();
            clientContactList = clientContactBll.GetClientContactByID(Request.QueryString["ClientContactID"].ToString());
            if (clientContactList.Count > 0)
            {
                txtClientName.Text = CRM.Common.InitData.GetClientName(clientContactList[0].客户ID.ToString()).ToString();
                txtDemand.Text = clientContactList[0].需求意向;
                // ListControl.SelectedValue throws ArgumentOutOfRangeException when the value is
                // missing from the list, for example a 业务员 that is not among the sales entries for
                // this CID.
                ddlSales.SelectedValue = clientContactList[0].业务员.ToString();
                ddlSales.Enabled = false;
                ddlFeedbackType.SelectedValue = clientContactList[0].联系反馈类型.ToString();
                txtTitle.Text = clientContactList[0].主题;
                txtContent.Text = clientContactList[0].内容描述;
                rblClientRate.SelectedValue = clientContactList[0].进度.ToString();
                this.txtDateTime1.Text = clientContactList[0].添加日期.ToShortDateString();
                this.txtDateTime2.Text = clientContactList[0].完成日期.ToShortDateString();
                this.rblImportantance.SelectedValue = clientContactList[0].重要程度.ToString();
                this.rblIsEnd.SelectedValue = clientContactList[0].是否完成.ToString();
                this.rblContactType.SelectedValue = clientContactList[0].联系方式.ToString();
                if (this.rblIsEnd.SelectedValue == "0")
                {
                    this.Panel1.Visible = false;
                }
                else
                {
                    this.Panel1.Visible = true;
                }

                // Only the record's 业务员 gets the edit button, and the add button is always hidden
                // in edit mode.
                if (clientContactList[0].业务员.ToString() != Session["LoginID"].ToString())
                {
                    this.Button2.Visible = false;//修改按钮
                }
                else
                {
                    this.Button2.Visible = true;
                }
                this.Button1.Visible = false;//添加按钮
            }
            else
            {
                // An ID that matches no record leaves the form blank with only the add button
                // showing.
                this.Button1.Visible = true;//添加按钮
                this.Button2.Visible = false;//修改按钮
            }
           
        }
        else
        {
            // Add mode locks the sales list to the current login, since Button1_Click also takes
            // 业务员 from the session.
            txtClientName.Text = CRM.Common.InitData.GetClientName(Request.QueryString["ClientID"]).ToString();
            ddlSales.SelectedValue = Session["LoginID"].ToString();
            ddlSales.Enabled = false;
            this.Button1.Visible = true;
            this.Button2.Visible = false;
        }
    }
    /// <summary>
    /// Unchanged lists parse to -1 from their placeholder. DateTime.Parse throws if a date box
    /// holds text that is not a date in the server's culture.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        CRM.Model.ClientContactInfo modelClientContactAdd = new CRM.Model.ClientContactInfo();
        modelClientContactAdd.CID = int.Parse(Session["CID"].ToString());
        modelClientContactAdd.客户ID = int.Parse(Request.QueryString["ClientID"].ToString());
        modelClientContactAdd.联系反馈类型 = int.Parse(ddlFeedbackType.SelectedValue);
        modelClientContactAdd.主题 = txtTitle.Text.Trim();
        modelClientContactAdd.内容描述 = txtContent.Text.Trim();
        modelClientContactAdd.进度 = int.Parse(rblClientRate.SelectedValue);
        modelClientContactAdd.需求意向 = txtDemand.Text.Trim();
        modelClientContactAdd.添加日期 = DateTime.Parse(txtDateTime1.Text.Trim());
        modelClientContactAdd.重要程度 = int.Parse(this.rblImportantance.SelectedValue);
        modelClientContactAdd.是否完成 = int.Parse(rblIsEnd.SelectedValue);
        modelClientContactAdd.完成日期 = DateTime.Parse(txtDateTime2.Text.Trim());
        // The round trip through the default string format drops fractions of a second, so
        // 12:00:00.750 is stored as 12:00:00.
        modelClientContactAdd.创建日期 = DateTime.Parse(DateTime.Now.ToString());
        modelClientContactAdd.业务员 = int.Parse(Session["LoginID"].ToString());
        modelClientContactAdd.联系方式 = int.Parse(this.rblContactType.SelectedValue);
        ClientContact bllClientContactAdd = new ClientContact();
        bllClientContactAdd.ClientContactAdd(modelClientContactAdd);
        this.Label1.Text = "添加成功";
    }
    /// <summary>
    /// Checks ownership again against the stored record before saving and returns silently when the
    /// record is missing or belongs to another login, so hiding Button2 is not the only guard.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        ClientContact bllClientContactExisting = new ClientContact();
        IList<CRM.Model.ClientContactInfo> existingList = bllClientContactExisting.GetClientContactByID(Request.QueryString["ClientContactID"].ToString());
        if (existingList.Count == 0 || existingList[0].业务员.ToString() != Session["LoginID"].ToString())
        {
            return;
        }
        CRM.Model.ClientContactInfo modelClientContactModify = new CRM.Model.ClientContactInfo();
        modelClientContactModify.CID = int.Parse(Session["CID"].ToString());
        modelClientContactModify.客户ID = int.Parse(Request.QueryString["ClientID"].ToString());
        modelClientContactModify.联系反馈类型 = int.Parse(ddlFeedbackType.SelectedValue);
        modelClientContactModify.主题 = txtTitle.Text.Trim();
        modelClientContactModify.内容描述 = txtContent.Text.Trim();
        modelClientContactModify.进度 = int.Parse(rblClientRate.SelectedValue);
        modelClientContactModify.需求意向 = txtDemand.Text.Trim();
        modelClientContactModify.添加日期 = DateTime.Parse(txtDateTime1.Text.Trim());
        modelClientContactModify.重要程度 = int.Parse(this.rblImportantance.SelectedValue);
        modelClientContactModify.是否完成 = int.Parse(rblIsEnd.SelectedValue);
        modelClientContactModify.完成日期 = DateTime.Parse(txtDateTime2.Text.Trim());
        modelClientContactModify.创建日期 = DateTime.Parse(DateTime.Now.ToString());
        modelClientContactModify.业务员 = int.Parse(Session["LoginID"].ToString());
        // The ID from the query string selects which record ClientContactEdit overwrites.
        modelClientContactModify.ID = int.Parse(Request.QueryString["ClientContactID"].ToString());
        modelClientContactModify.联系方式 = int.Parse(this.rblContactType.SelectedValue);
        ClientContact bllClientContactModify = new ClientContact();
        bllClientContactModify.ClientContactEdit(modelClientContactModify);
        this.Label1.Text = "修改成功！";
    }
    /// <summary>
    /// Needs a postback from rblIsEnd to fire; it applies the same Panel1 rule as Init_Data and
    /// Bind.
    /// </summary>
    protected void rblIsEnd_TextChanged(object sender, EventArgs e)
    {
        if (this.rblIsEnd.SelectedValue == "0")
        {
            this.Panel1.Visible = false;
        }
        else
        {
            this.Panel1.Visible = true;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The back link concatenates the raw query values, so a missing key becomes an empty
            // value and ClientContact.aspx restores the previous selection from them.
            this.HyperLink1.NavigateUrl = "/Pages/Client/ClientContact.aspx?ClientID=" + Request.QueryString["ClientID"] + "&ClientName=" + Request.QueryString["ClientName"] + "&SelectedIndex=" + Request.QueryString["SelectedIndex"];
            Init_Data();
            Bind();
        }
    }
}
