/*
 * Edits an employee record through a user control. On the first request, Page_Load fills the
 * department, role and permission-group dropdowns from lookups keyed by Session["CID"]. A caller
 * then calls Bind with an employee id to fill the form, and may call Init_Enable to lock the
 * dropdowns. Saving reads the form back into an EmployeesInfo and updates the record whose id
 * comes from Session["LoginID"], not the id given to Bind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using CRM.BLL;
using CRM.Model;
public partial class Controls_Person_PersonInfoControl : System.Web.UI.UserControl
{
    public void Bind(string eid)
    {
        IList<EmployeesInfo> EmployeesInfoList = new List<EmployeesInfo>();
        Employees employees = new Employees();
        EmployeesInfoList = employees.GetEmployeesById(eid);

        // If no employee matches the id, the list is empty and the form keeps its current values.
        if (EmployeesInfoList.Count > 0)
        {
            this.txtEmployeesLoginName.Text = EmployeesInfoList[0].登录名;
            this.txtEmployeesName.Text = EmployeesInfoList[0].姓名;
            // The password box is always cleared here; Button2_Click treats an empty password as
            // keeping the stored one.
            this.txtEmployeesPWD.Text = "";
            // Each SelectedValue must match an item already in the list, so InitData's binding has
            // to happen before Bind is called; ddlStatus gets its items elsewhere.
            this.ddlDepartment.SelectedValue = EmployeesInfoList[0].部门.ToString();
            this.ddlRole.SelectedValue = EmployeesInfoList[0].角色.ToString();
            this.txtMobile.Text = EmployeesInfoList[0].手机;
            this.txtTel.Text = EmployeesInfoList[0].住宅电话;
            this.ddlRight.SelectedValue = EmployeesInfoList[0].所属权限组.ToString();
            this.ddlStatus.SelectedValue = EmployeesInfoList[0].用户状态.ToString();
            this.txtBz.Text = EmployeesInfoList[0].备注;

        }
    }
    /// <summary>
      /// 简单控件不可写入点操作
      /// </summary>
      public void Init_Enable()
      {
          this.ddlDepartment.Enabled = false;
          this.ddlRight.Enabled = false;
          this.ddlRole.Enabled = false;
          this.ddlStatus.Enabled = false;
      }
    /// <summary>
    /// 在页面加载时给下拉框绑定相应的数据源
    /// </summary>
    protected void InitData()
    {
        this.ddlRight.DataSource = CRM.Common.InitData.GetRightByCid(Session["CID"].ToString());//绑定权限组
        this.ddlRight.DataTextField = "权限组名称";
        this.ddlRight.DataValueField = "id";
        this.ddlRight.DataBind();
        this.ddlDepartment.DataSource = CRM.Common.InitData.GetDepartmentByCid(Session["CID"].ToString());//绑定部门
        this.ddlDepartment.DataTextField = "部门名称";
        this.ddlDepartment.DataValueField = "id";
        this.ddlDepartment.DataBind();
        this.ddlRole.DataSource = CRM.Common.InitData.GetRoleByCid(Session["CID"].ToString());//绑定角色
        this.ddlRole.DataTextField = "角色名称";
        this.ddlRole.DataValueField = "id";
        this.ddlRole.DataBind();
    }
    /// <summary>
    /// 数据保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Button2_Click(object sender, EventArgs e)
    {
        // This returns when any validator on the page has failed, so nothing is saved.
        if (!Page.IsValid)
        {
            return;
        }
        EmployeesInfo e1 = new EmployeesInfo();
        e1.登录名 = this.txtEmployeesLoginName.Text.Trim();
        e1.姓名 = this.txtEmployeesName.Text.Trim();
        e1.密码 = this.txtEmployeesPWD.Text.Trim();
        // Each dropdown value is parsed as an int, so the bound "id" values must be numeric.
        e1.部门 = int.Parse(this.ddlDepartment.SelectedValue.ToString());
        e1.角色 = int.Parse(this.ddlRole.SelectedValue.ToString());
        e1.手机 = this.txtMobile.Text;
        e1.住宅电话 = this.txtTel.Text;
        e1.所属权限组 = int.Parse(this.ddlRight.SelectedValue.ToString());
        e1.用户状态 = int.Parse(this.ddlStatus.SelectedValue.ToString());
        e1.备注 = this.txtBz.Text;
        e1.CID = int.Parse(Session["CID"].ToString());
        // The record updated is the logged-in user's, taken from the session.
        e1.EID = int.Parse(Session["LoginID"].ToString());
        Employees employees = new Employees();
        // After trimming, an empty password is replaced with the stored one, so an update with a
        // blank password box leaves the password unchanged.
        if (e1.密码 == "")
        {
            e1.密码 = employees.GetEmployeesById(e1.EID.ToString())[0].密码;//密码框不回显，留空则保留原密码
        }
        employees.EmployeesUpdateById(e1);
    }
    /// <summary>
    /// 验证登录名是否存在
    /// </summary>
    protected string LoginName_TextChanged()
    {
        string tag = "";
        string IsExist = CRM.Common.InitData.CheckLoginNameExistence(this.txtEmployeesLoginName.Text.Trim());
        // A non-empty result means the name is taken: the box is cleared and "1" is returned,
        // otherwise "".
        if (IsExist != "")
        {
            this.Lable1.Text = "登录名已存在，请修改！";
            this.txtEmployeesLoginName.Text = "";
            tag = "1";
        }
        else
        {
            this.Lable1.Text = "";
        }
        return tag;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the user's dropdown choices across postbacks;
        // rebinding would reset them.
        if (!IsPostBack)
        {
            InitData();
            
        }
    }

}
