/*
 * Manages employee records for the company whose id is held in Session["CID"]: GridView1 lists the
 * employees, and the text boxes and drop-downs edit them. Buttons add or update an employee, and
 * the grid deletes rows. Page_Load checks the login and, on the first request only, fills the grid
 * through Bind and the drop-downs through InitData; postbacks rely on view state to keep both.
 * Selecting a row copies that employee into the form, and Button2 then writes the form back to the
 * row that is still selected. The grid's SelectedIndex is the shared state linking selection to
 * update, so it is reset to -1 whenever paging or deletion makes it stale.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CRM.Model;
using CRM.BLL;
using System.Collections.Generic;
public partial class Pages_System_Employees_Employees : System.Web.UI.Page
{
    /// <summary>
    /// Rebinds the grid from the company's employees. eid and boss are registered as data keys so
    /// the row handlers can read an employee's id, and RowDataBound can read its boss flag, by row
    /// index.
    /// </summary>
    private void Bind() 
    {
        Employees e = new Employees();
        // Session["CID"] must be set before this runs; if it is missing, ToString throws a
        // NullReferenceException.
        GridView1.DataSource = e.GetEmployeesByCid(Session["CID"].ToString());
        GridView1.DataKeyNames = new string[] { "eid","boss" };
        GridView1.DataBind();
    }
    /// <summary>
    /// 初始化页面下拉菜单
    /// </summary>
    protected void InitData() 
    {
        // Each list is cleared before refilling so a repeated call does not duplicate items. The
        // first item has value -1, which int.Parse in the save handlers accepts as a number.
        ddlRight.Items.Clear();
        ddlRight.Items.Add(new ListItem("请选择","-1"));
        DataTable dt = CRM.Common.InitData.GetRightByCid(Session["CID"].ToString());
        if (dt.Rows.Count>0)
        {
            for (int i = 0; i < dt.Rows.Count;i++ )
            {
                ddlRight.Items.Add(new ListItem(dt.Rows[i]["权限组名称"].ToString(), dt.Rows[i]["id"].ToString()));
            }
        }
        ddlDepartment.Items.Clear();
        ddlDepartment.Items.Add(new ListItem("请选择", "-1"));
        DataTable dt1 = CRM.Common.InitData.GetDepartmentByCid(Session["CID"].ToString());
        if (dt1.Rows.Count > 0)
        {
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                ddlDepartment.Items.Add(new ListItem(dt1.Rows[i]["部门名称"].ToString(), dt1.Rows[i]["id"].ToString()));
            }
        }
        ddlRole.Items.Clear();
        ddlRole.Items.Add(new ListItem("请选择", "-1"));
        DataTable dt2 = CRM.Common.InitData.GetRoleByCid(Session["CID"].ToString());
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                ddlRole.Items.Add(new ListItem(dt2.Rows[i]["角色名称"].ToString(), dt2.Rows[i]["id"].ToString()));
            }
        }
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        GridView1.SelectedIndex = -1;//选中的是行号，换页后不再指向原员工
        Bind();
    }
    protected void GridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        int index = e.NewSelectedIndex;
        IList<EmployeesInfo> list = new List<EmployeesInfo>();
        Employees e2 = new Employees();
        // index is the row position on the current grid page, which matches DataKeys because it
        // only holds the rows of the page shown.
        list = e2.GetEmployeesById(GridView1.DataKeys[index].Values["eid"].ToString());
        if (list.Count > 0)
        {
            txtEmployeesLoginName.Text = list[0].登录名;
            txtEmployeesName.Text = list[0].姓名;
            // The password box is left empty on purpose, and Button2_Click treats an empty
            // password as keeping the stored one.
            txtEmployeesPWD.Text = "";
            // Setting SelectedValue to a value not present in the list throws, so the record's
            // department, role and right group ids must exist among the items InitData loaded.
            ddlDepartment.SelectedValue = list[0].部门.ToString();
            ddlRole.SelectedValue = list[0].角色.ToString();
            txtMobile.Text = list[0].手机;
            txtTel.Text = list[0].住宅电话;
            ddlRight.SelectedValue = list[0].所属权限组.ToString();
            ddlStatus.SelectedValue = list[0].用户状态.ToString();
            txtBz.Text =  list[0].备注;
        }
        // Clears any earlier duplicate login name message left by LoginName_TextChanged.
        Lable1.Text = "";
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int index = e.RowIndex;
        Employees em = new Employees();
        em.EmployeesDeleteById(GridView1.DataKeys[index].Values["eid"].ToString());
        // After the delete, the old selected index no longer names the same employee, so the
        // selection is dropped before rebinding.
        GridView1.SelectedIndex = -1;
        Bind();
    }

    /// <summary>
    /// 防删除超级管理员
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have RowIndex -1 and no data key, so only data rows reach the
        // boss check.
        int index = e.Row.RowIndex;
        // The delete button is expected to be the first control of the cell at index 10 and to be
        // an ImageButton. The cast throws if the column layout changes.
        if (index != -1)
        {
            //判断该记录列的DataKey值是否为1
            if (GridView1.DataKeys[index]["boss"].ToString() == "1")
            {
                //当DataKeys值为1时，隐藏该单元格的按钮
                ((ImageButton)e.Row.Cells[10].Controls[0]).Visible = false;
            }
        }   
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // LoginName_TextChanged returns "1" when the trimmed login name already exists. By then it
        // has cleared the box and shown the message, so nothing is saved.
        if (LoginName_TextChanged()=="1")
        {
            return;
        }
        EmployeesInfo em = new EmployeesInfo();
        em.登录名 = txtEmployeesLoginName.Text.Trim();
        em.姓名 = txtEmployeesName.Text.Trim();
        em.密码 = txtEmployeesPWD.Text.Trim();
        em.部门 = int.Parse(ddlDepartment.SelectedValue.ToString());
        em.角色 = int.Parse(ddlRole.SelectedValue.ToString());
        em.手机 = txtMobile.Text;
        em.住宅电话 = txtTel.Text;
        em.所属权限组 = int.Parse(ddlRight.SelectedValue.ToString());
        em.用户状态 = int.Parse(ddlStatus.SelectedValue.ToString());
        em.备注 = txtBz.Text;
        em.CID = int.Parse(Session["CID"].ToString());
        // The name is checked again here, and a non-empty result leads to the already-exists alert
        // instead of the insert.
        string temp = CRM.Common.InitData.CheckLoginNameExistence(txtEmployeesLoginName.Text.Trim());
        if (temp == "")
        {
            Employees e1 = new Employees();
            e1.EmployeesAdd(em);
            // The key check keeps the same alert script from being registered twice in one
            // request.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("AddSales"))
            {
                Page.RegisterClientScriptBlock("AddSales", "<script>alert('添加成功')</script>");
            }
        }
        else
        {
            if (!Page.ClientScript.IsClientScriptBlockRegistered("SalesExistence"))
            {
                Page.RegisterClientScriptBlock("SalesExistence", "<script>alert('用户已存在!')</script>");
            }
        }
        Bind();
    }
    /// <summary>
    /// Returns "1" or an empty string rather than a bool. Any non-empty result from
    /// CheckLoginNameExistence counts as a name already taken.
    /// </summary>
    protected string LoginName_TextChanged()
    {
        string temp = "";
        string temp1 = CRM.Common.InitData.CheckLoginNameExistence(txtEmployeesLoginName.Text.Trim());
        if (temp1!="")
        {
            Lable1.Text = "登录名已存在，请修改！";
            txtEmployeesLoginName.Text = "";
            temp = "1";
        }
        else
        {
            Lable1.Text = "";
        }
        return temp;
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int index = GridView1.SelectedIndex;
        // -1 means no row is selected, either because none ever was or because paging or deletion
        // reset it.
        if (index == -1)
        {
            RegisterClientScriptBlock("IsSelected", "<script>alert('未选择员工!')</script>");
            return;
        }
        EmployeesInfo em = new EmployeesInfo();
        em.登录名 = txtEmployeesLoginName.Text.Trim();
        em.姓名 = txtEmployeesName.Text.Trim();
        em.密码 = txtEmployeesPWD.Text.Trim();
        em.部门 = int.Parse(ddlDepartment.SelectedValue.ToString());
        em.角色 = int.Parse(ddlRole.SelectedValue.ToString());
        em.手机 = txtMobile.Text;
        em.住宅电话 = txtTel.Text;
        em.所属权限组 = int.Parse(ddlRight.SelectedValue.ToString());
        em.用户状态 = int.Parse(ddlStatus.SelectedValue.ToString());
        em.备注 = txtBz.Text;
        em.CID = int.Parse(Session["CID"].ToString());
        // The employee id comes from the selected row's data key, not from the form, so editing
        // the login name does not change which record is updated.
        em.EID = int.Parse(GridView1.DataKeys[index].Values["eid"].ToString());
        Employees e1 = new Employees();
        // Example: if the password box is left empty after selecting employee 5, employee 5's
        // stored password is read back and reused, so the update does not blank it. If no record
        // is found, the empty string is kept.
        if (em.密码 == "")
        {
            IList<EmployeesInfo> current = e1.GetEmployeesById(em.EID.ToString());
            if (current.Count > 0)
            {
                em.密码 = current[0].密码;
            }
        }
        e1.EmployeesUpdateById(em);
        Bind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // IsLogin runs before any binding on every request, both the first load and postbacks.
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            Bind();
            InitData();
        }

    }
}
