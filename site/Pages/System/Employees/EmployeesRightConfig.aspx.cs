/*
 * Manages the permission groups of the company held in session. A grid lists the groups, and
 * selecting a row fills the name and sequence boxes, the department-scope radio list and two
 * check-box trees. TreeView1 holds menus with their page operations (values prefixed "p") and is
 * stored in 权限. TreeView2 holds departments with their employees (values prefixed "e") and is
 * stored in 部门权限 and 员工权限. The edit handlers find the group through GridView1.SelectedIndex and
 * DataKeys, so a row must be selected first, and each tree edit rewrites the whole stored string
 * from the tree's checked nodes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CRM.BLL;
using CRM.Model;
using System.Collections.Generic;
public partial class Pages_System_Employees_EmployeesRightConfig : System.Web.UI.Page
{

    /// <summary>
    /// 绑定
    /// </summary>
    protected void Bind()
    {
        EmployeesRight bll = new EmployeesRight();
        // Lists only the groups of the company id in session; if that session value is missing,
        // the ToString call throws before anything binds.
        GridView1.DataSource = bll.GetEmployeesRightByCid(Session["Cid"].ToString());
        // Every handler below reads a group's id through DataKeys[row].Values["id"], so this key
        // name must match the column the query returns.
        GridView1.DataKeyNames = new string[] { "id" };
        GridView1.DataBind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        GridView1.SelectedIndex = -1;//选中的是行号，换页后不再指向原权限组
        // Rebinding is what fills the new page's rows and DataKeys. The trees still show the
        // previously selected group's checks until another row is selected.
        this.Bind();
    }
    protected void GridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        // NewSelectedIndex is a row on the current page, which is the same index DataKeys uses,
        // since both are per page.
        int index = e.NewSelectedIndex;
        IList<EmployeesRightInfo> Listj = new List<EmployeesRightInfo>();
        EmployeesRight bll = new EmployeesRight();
        Listj = bll.GetEmployeesRightById(GridView1.DataKeys[index].Values["id"].ToString());
        if (Listj.Count > 0)
        {
            txtEmployeesRightName.Text = Listj[0].权限组名称;
            txtEmployeesRightNo.Text = Listj[0].序号.ToString();
            Panel1.Visible = false;
            // 部门权限 holds comma-wrapped tokens. ",-1," and ",0," are the two whole-scope choices
            // written by the radio handler and are tested in that order. Anything else, such as
            // ",12,15," written by the department tree, selects "1" and shows Panel1.
            if (Listj[0].部门权限.IndexOf(",-1,") > -1)
            {
                rblDepartmentRight.SelectedValue = "-1";
            }
            else if (Listj[0].部门权限.IndexOf(",0,") > -1)
            {
                rblDepartmentRight.SelectedValue = "0";
            }
            else
            {
                rblDepartmentRight.SelectedValue = "1";
                Panel1.Visible = true;
            }
        }
        // The tree builders append to Nodes, so clearing first prevents a second copy of each
        // tree. fid "0" is the root parent, and passing the row index makes the builders mark the
        // group's stored checks.
        TreeView1.Nodes.Clear();
        Init_TreeView("1", "0", index);//页面数据绑定
        TreeView2.Nodes.Clear();
        Init_TreeView2("1", "0", index);
    }
    protected void Init_Data(TreeNodeCollection tvNodes, int index)
    {
        IList<EmployeesRightInfo> Listj;
        EmployeesRight bll = new EmployeesRight();
        Listj = bll.GetEmployeesRightById(GridView1.DataKeys[index].Values["id"].ToString());
        string qx = Listj[0].权限;
        string[] array;
        array = qx.Split('|');
        foreach (TreeNode tn in TreeView1.Nodes)
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (tn.Value.IndexOf("p") > -1)
                {
                    if (array[i].IndexOf("|" + tn.Parent.Value.ToString() + ",") > -1)
                    {
                        if (array[i].IndexOf("," + tn.Value + ",") > -1)
                        {
                            tn.Checked = true;
                        }
                        else
                        {
                            tn.Checked = false;
                        }
                    }
                }
                else
                {
                    if (array[i].IndexOf("|" + tn.Value + ",") > -1)
                    {
                        tn.Checked = true;
                    }
                    else
                    {
                        tn.Checked = false;
                    }
                }


            }
        }
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int index = e.RowIndex;
        EmployeesRight bll = new EmployeesRight();
        bll.EmployeesRightDeleteById(GridView1.DataKeys[index].Values["id"].ToString());
        // The selection is only a row number, so it is cleared; otherwise later handlers would act
        // on whichever group shifts into that row after the rebind.
        GridView1.SelectedIndex = -1;
        Bind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        CRM.Model.EmployeesRightInfo model = new CRM.Model.EmployeesRightInfo();
        model.权限组名称 = txtEmployeesRightName.Text.ToString();
        // int.Parse throws when the sequence box is empty or not numeric, and then nothing is
        // added.
        model.序号 = int.Parse(txtEmployeesRightNo.Text.Trim());
        // A new group starts with 权限 "-1" and "," for the employee and department lists. The first
        // TreeView1 check change replaces "-1" with a string rebuilt from ",".
        model.权限 = "-1";
        model.CID = int.Parse(Session["CID"].ToString());
        model.员工权限 = ",";
        model.部门权限 = ",";
        EmployeesRight bll = new EmployeesRight();
        bll.EmployeesRightAdd(model);
        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // SelectedIndex is -1 when no row is selected; an alert script is then registered and
        // nothing is saved.
        int index = GridView1.SelectedIndex;
        if (index == -1)
        {
            RegisterClientScriptBlock("IsSelectRightGroup", "<script>alert('请选择权限组!')</script>");
            return;
        }
        IList<EmployeesRightInfo> Listj;

        EmployeesRight bll = new EmployeesRight();
        // Only the name and sequence come from the text boxes; 权限, 部门权限 and 员工权限 are copied from
        // the stored record, so this edit leaves the trees' data as it was.
        Listj = bll.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
        if (Listj.Count > 0)
        {
            EmployeesRightInfo model = new EmployeesRightInfo();
            model.ID = int.Parse(GridView1.DataKeys[index].Values["id"].ToString());
            model.权限组名称 = txtEmployeesRightName.Text.ToString();
            model.序号 = int.Parse(txtEmployeesRightNo.Text.Trim());
            model.权限 = Listj[0].权限;
            model.部门权限 = Listj[0].部门权限;
            model.员工权限 = Listj[0].员工权限;
            EmployeesRight bll1 = new EmployeesRight();
            bll1.EmployeesRightUpdateById(model);
            Bind();
        }
    }

    /// <summary>
    /// Builds the top level of the menu tree and recurses through CreateNode; IsInit is not read.
    /// With index -1 no box is checked, as on first load. Otherwise the group is read once, and a
    /// menu is checked when 权限 contains "|" + its id + ","; for example ",|5,p12,|7," checks menus
    /// 5 and 7.
    /// </summary>
    protected void Init_TreeView(string IsInit, string fid, int index)//页面数据绑定
    {
        IList<EmployeesRightInfo> Listj = new List<EmployeesRightInfo>();
        EmployeesRight bll = new EmployeesRight();
        if (index == -1)
        {
        }
        else
        {
            Listj = bll.GetEmployeesRightById(GridView1.DataKeys[index].Values["id"].ToString());
        }
        IList<MenuInfo> List;
        CRM.BLL.Menu bll1 = new CRM.BLL.Menu();
        // The returned menus are the children of fid, and each menu's own id is passed on as the
        // next fid, so "0" yields the top level.
        List = bll1.GetMenuByFid(fid);

        for (int i = 0; i < List.Count; i++)
        {
            TreeNode mt = new TreeNode();
            mt.Text = List[i].菜单名称;
            mt.Value = List[i].ID.ToString();
            mt.SelectAction = TreeNodeSelectAction.Expand;
            if (index != -1)
            {
                if (Listj.Count > 0)
                {
                    if (Listj[0].权限.IndexOf("|" + mt.Value + ",") > -1)
                    {
                        mt.Checked = true;
                    }
                    else
                    {
                        mt.Checked = false;
                    }
                }
            }
            TreeView1.Nodes.Add(mt);
            if (index != -1)
            {
                CreateNode(mt, List[i].ID.ToString(), index);
            }
            else
            {
                CreateNode(mt, List[i].ID.ToString(), -1);
            }
        }
    }
    /// <summary>
    /// Re-reads the group from storage on every call, so there is one query per menu node. It first
    /// adds the page-operation leaves of this menu, found by node.Value, and then the submenus,
    /// recursing into each; operations therefore appear above submenus.
    /// </summary>
    protected void CreateNode(TreeNode node, string fid, int index)//递归数据绑定
    {
        IList<EmployeesRightInfo> Listj = new List<EmployeesRightInfo>();
        EmployeesRight bll = new EmployeesRight();
        string qx = "";
        if (index == -1)
        {
        }
        else
        {
            Listj = bll.GetEmployeesRightById(GridView1.DataKeys[index].Values["id"].ToString());
            qx = Listj[0].权限;
        }
        //加载权限按钮
        IList<PagesRightInfo> pagesrights;
        PagesRight bll2 = new PagesRight();
        pagesrights = bll2.GetPagesRightByPid(node.Value.ToString());
        for (int ix = 0; ix < pagesrights.Count; ix++)
        {

            TreeNode pn = new TreeNode();
            pn.Text = pagesrights[ix].操作名称;
            pn.Value = "p" + pagesrights[ix].ID.ToString();

            if (index == -1)
            {

            }
            else
            {
                if (Listj.Count > 0)
                {
                    // Worked example: ",|5,p12,|7," splits into ",", "5,p12," and "7,". Putting
                    // the "|" back makes "|5,p12," match menu 5, and since it contains ",p12," the
                    // p12 node is checked. The loop stops at the first segment for this menu; if
                    // no segment names the menu, the node stays unchecked.
                    string[] arr = qx.Split("|".ToCharArray());

                    for (int ix1 = 0; ix1 < arr.Length; ix1++)
                    {
                        string arr1 = "|" + arr[ix1];
                        if (arr1.IndexOf("|" + node.Value.ToString() + ",") > -1)
                        {
                            if (arr1.IndexOf("," + pn.Value + ",") > -1)
                            {
                                pn.Checked = true;
                                break;
                            }
                            else
                            {
                                pn.Checked = false;
                                break;
                            }
                        }
                    }

                }

            }
            node.ChildNodes.Add(pn);

        }

        IList<MenuInfo> List;
        CRM.BLL.Menu bll1 = new CRM.BLL.Menu();
        List = bll1.GetMenuByFid(fid);

        for (int i = 0; i < List.Count; i++)
        {
            TreeNode mt = new TreeNode();

            mt.Text = List[i].菜单名称;
            mt.Value = List[i].ID.ToString();
            mt.SelectAction = TreeNodeSelectAction.Expand;
            if (index == -1)
            {
            }
            else
            {
                if (Listj.Count > 0)
                {
                    // Submenus use the same "|" + id + "," test as the top level.
                    if (Listj[0].权限.IndexOf("|" + mt.Value + ",") > -1)
                    {
                        mt.Checked = true;
                    }
                    else
                    {
                        mt.Checked = false;
                    }
                }
            }

            node.ChildNodes.Add(mt);
            if (index != -1)
            {
                CreateNode(mt, List[i].ID.ToString(), index);
            }
            else
            {
                CreateNode(mt, List[i].ID.ToString(), -1);
            }


        }
    }

    protected void TreeView1_TreeNodeCheckChanged(object sender, TreeNodeEventArgs e)
    {

        // SelectedValue is null while no row is selected. The check-changed event can be raised
        // once per changed node in one postback, so the registration test keeps the alert from
        // being added twice.
        if (GridView1.SelectedValue == null)
        {
            if (!this.IsClientScriptBlockRegistered("IsSelectRightGroup"))
            {
                RegisterClientScriptBlock("IsSelectRightGroup", "<script>alert('请选择权限组!')</script>");
            }
            return;
        }
        IList<EmployeesRightInfo> Listj;
        EmployeesRight bll = new EmployeesRight();
        Listj = bll.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());

        if (Listj.Count > 0)
        {
            EmployeesRightInfo model1 = new EmployeesRightInfo();
            model1.ID = Listj[0].ID;
            model1.权限组名称 = Listj[0].权限组名称;
            // 权限 is reset to "," and saved before Check runs, so the stored string is rebuilt from
            // the tree's full checked state. Unchecked nodes drop out simply by not being added
            // back.
            model1.权限 = ",";
            model1.序号 = Listj[0].序号;
            model1.部门权限 = Listj[0].部门权限;
            model1.员工权限 = Listj[0].员工权限;
            bll.EmployeesRightUpdateById(model1);

        }

        // CheckedNodes holds checked nodes at every depth, and Check also recurses into children,
        // so a node can be visited more than once; the duplicate tests in Check absorb the
        // repeats.
        Check(TreeView1.CheckedNodes);

    }

    /// <summary>
    /// Each checked node performs its own read-modify-write of the record, and each read sees the
    /// previous write, so the string grows node by node.
    /// </summary>
    protected void Check(TreeNodeCollection tvNodes)
    {
        foreach (TreeNode tn in tvNodes)
        {
            if (tn.Checked)
            {
                string testStr = tn.Value.ToString();
                if (testStr.IndexOf("p") > -1)
                {
                    string parent_id = tn.Parent.Value.ToString();
                    EmployeesRight bll1 = new EmployeesRight();
                    IList<EmployeesRightInfo> Listj1 = new List<EmployeesRightInfo>();
                    Listj1 = bll1.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
                    if (Listj1.Count > 0)
                    {
                        string qx = Listj1[0].权限;
                        // likepid finds an existing segment for the operation's menu, for example
                        // ",|5," inside ",|5,p12,".
                        string likepid = ",|" + parent_id + ",";
                        if (qx.IndexOf(likepid) > -1)
                        {
                            // Worked example: with qx ",|5," and p12 under menu 5, removing
                            // ",p12," changes nothing and the insertion gives ",|5,p12,". Visiting
                            // p12 again first removes it, giving ",|5,", and the insertion
                            // restores ",|5,p12,", so no duplicate appears.
                            qx = qx.Replace("," + testStr + ",", ",");
                            qx = qx.Replace(likepid, likepid + testStr + ",");
                        }
                        else
                        {
                            // With no segment for the menu yet, a new one is appended: "," becomes
                            // ",|5,p12,". A later visit to menu 5 then finds ",|5," and adds
                            // nothing.
                            qx = qx + "|" + parent_id + "," + testStr + ",";
                        }
                        EmployeesRightInfo model1 = new EmployeesRightInfo();
                        model1.ID = Listj1[0].ID;
                        model1.权限组名称 = Listj1[0].权限组名称;
                        model1.权限 = qx;
                        model1.序号 = Listj1[0].序号;
                        model1.部门权限 = Listj1[0].部门权限;
                        model1.员工权限 = Listj1[0].员工权限;
                        bll1.EmployeesRightUpdateById(model1);

                    }
                }
                else
                {
                    EmployeesRight bll = new EmployeesRight();
                    IList<EmployeesRightInfo> Listj;
                    Listj = bll.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
                    if (Listj.Count > 0)
                    {
                        string qx = Listj[0].权限;
                        // A menu is appended only when ",|id," is absent. For example ",|5,p12,"
                        // plus menu 7 gives ",|5,p12,|7,".
                        string like1 = ",|" + tn.Value.ToString() + ",";
                        if (qx.IndexOf(like1) < 0)
                        {
                            qx = qx + "|" + tn.Value.ToString() + ",";
                        }

                        EmployeesRightInfo model1 = new EmployeesRightInfo();
                        model1.ID = Listj[0].ID;
                        model1.权限组名称 = Listj[0].权限组名称;
                        model1.权限 = qx;
                        model1.序号 = Listj[0].序号;
                        model1.部门权限 = Listj[0].部门权限;
                        model1.员工权限 = Listj[0].员工权限;
                        bll.EmployeesRightUpdateById(model1);

                    }
                }
            }
            // Children are visited even when their parent is unchecked, so a checked operation
            // under an unchecked menu is still saved.
            if (tn.ChildNodes.Count != 0)
            {
                Check(tn.ChildNodes);
            }
        }
    }
    protected void RadioButtonList_TextChanged(object sender, EventArgs e)
    {
        if (GridView1.SelectedValue == null)
        {
            if (!this.IsClientScriptBlockRegistered("IsSelectRightGroup"))
            {
                RegisterClientScriptBlock("IsSelectRightGroup", "<script>alert('请选择权限组!')</script>");
            }
            return;
        }
        // The value "1" only shows Panel1 and saves nothing; the department list for that case is
        // written by TreeView2 checks.
        if (rblDepartmentRight.SelectedValue == "1")
        {
            Panel1.Visible = true;
        }
        else
        {
            Panel1.Visible = false;
            EmployeesRight bll = new EmployeesRight();
            IList<EmployeesRightInfo> Listj;
            Listj = bll.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());

            if (Listj.Count > 0)
            {
                EmployeesRightInfo model1 = new EmployeesRightInfo();
                model1.ID = Listj[0].ID;
                model1.权限组名称 = Listj[0].权限组名称;
                model1.权限 = Listj[0].权限;
                // "-1" or "0" is saved as ",-1," or ",0,", which matches the tests in
                // SelectedIndexChanging. This overwrites any departments chosen in the tree and
                // clears 员工权限 to ",".
                model1.部门权限 = "," + rblDepartmentRight.SelectedValue + ",";
                model1.员工权限 = ",";
                model1.序号 = Listj[0].序号;
                bll.EmployeesRightUpdateById(model1);

            }
        }
    }
    /// <summary>
    /// Builds the top level of the department tree for the session company and recurses through
    /// CreateNode2; IsInit is not read. A department is checked when 部门权限 contains "," + id + ",",
    /// so ",3," does not match inside ",13,".
    /// </summary>
    protected void Init_TreeView2(string IsInit, string fid, int index)//页面数据绑定
    {
        IList<EmployeesRightInfo> Listj = new List<EmployeesRightInfo>();
        EmployeesRight bll = new EmployeesRight();
        if (index == -1)
        {
        }
        else
        {
            Listj = bll.GetEmployeesRightById(GridView1.DataKeys[index].Values["id"].ToString());
        }
        IList<DepartmentInfo> List;
        Department bll1 = new Department();
        List = bll1.GetDepartmentByFid(Session["CID"].ToString(), fid);

        for (int i = 0; i < List.Count; i++)
        {
            TreeNode mt = new TreeNode();
            mt.Text = List[i].部门名称;
            mt.Value = List[i].ID.ToString();
            mt.SelectAction = TreeNodeSelectAction.Expand;
            if (index != -1)
            {
                if (Listj.Count > 0)
                {
                    if (Listj[0].部门权限.IndexOf("," + mt.Value + ",") > -1)
                    {
                        mt.Checked = true;
                    }
                    else
                    {
                        mt.Checked = false;
                    }
                }
            }

            TreeView2.Nodes.Add(mt);
            if (index != -1)
            {
                CreateNode2(mt, List[i].ID.ToString(), index);
            }
            else
            {
                CreateNode2(mt, List[i].ID.ToString(), -1);
            }


        }
    }
    /// <summary>
    /// Re-reads the group on every call. It first adds the employee leaves of department
    /// node.Value, then the sub-departments, recursing into each.
    /// </summary>
    protected void CreateNode2(TreeNode node, string fid, int index)//递归数据绑定
    {
        IList<EmployeesRightInfo> Listj = new List<EmployeesRightInfo>();
        EmployeesRight bll = new EmployeesRight();
        string yg = "";
        if (index == -1)
        {
        }
        else
        {
            Listj = bll.GetEmployeesRightById(GridView1.DataKeys[index].Values["id"].ToString());
            yg = Listj[0].员工权限;
        }
        //加载员工按钮
        IList<EmployeesInfo> employees;
        Employees bll2 = new Employees();
        employees = bll2.GetEmployeesByDepartmentID(Session["CID"].ToString(), node.Value.ToString());
        for (int ix = 0; ix < employees.Count; ix++)
        {

            TreeNode pn = new TreeNode();
            pn.Text = employees[ix].姓名;
            // The "e" prefix lets Check2 tell employee nodes from department nodes, whose values
            // are plain ids.
            pn.Value = "e" + employees[ix].EID.ToString();

            if (index == -1)
            {

            }
            else
            {
                if (employees.Count > 0)
                {
                    // An employee is checked when 员工权限 contains the comma-wrapped EID, for example
                    // ",42," in ",42,43,".
                    if (yg.IndexOf("," + employees[ix].EID.ToString() + ",") > -1)
                    {
                        pn.Checked = true;
                    }
                    else
                    {
                        pn.Checked = false;
                    }
                }
            }
            node.ChildNodes.Add(pn);

        }

        IList<DepartmentInfo> List;
        Department bll1 = new Department();
        List = bll1.GetDepartmentByFid(Session["CID"].ToString(), fid);

        for (int i = 0; i < List.Count; i++)
        {
            TreeNode mt = new TreeNode();

            mt.Text = List[i].部门名称;
            mt.Value = List[i].ID.ToString();
            mt.SelectAction = TreeNodeSelectAction.Expand;
            if (index == -1)
            {
            }
            else
            {
                if (Listj.Count > 0)
                {
                    if (Listj[0].部门权限.IndexOf("," + mt.Value + ",") > -1)
                    {
                        mt.Checked = true;
                    }
                    else
                    {
                        mt.Checked = false;
                    }
                }
            }

            node.ChildNodes.Add(mt);
            if (index != -1)
            {
                CreateNode2(mt, List[i].ID.ToString(), index);
            }
            else
            {
                CreateNode2(mt, List[i].ID.ToString(), -1);
            }

        }
    }

    /// <summary>
    /// Both 部门权限 and 员工权限 are reset to "," before Check2 rebuilds them. A previous ",-1," or ",0,"
    /// scope is therefore replaced, and selecting the row again shows "1".
    /// </summary>
    protected void TreeView2_TreeNodeCheckChanged(object sender, TreeNodeEventArgs e)
    {
        if (GridView1.SelectedValue == null)
        {
            if (!this.IsClientScriptBlockRegistered("IsSelectRightGroup"))
            {
                RegisterClientScriptBlock("IsSelectRightGroup", "<script>alert('请选择权限组!')</script>");
            }
            return;
        }
        IList<EmployeesRightInfo> Listj;
        EmployeesRight bll = new EmployeesRight();
        Listj = bll.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());

        if (Listj.Count > 0)
        {
            EmployeesRightInfo model1 = new EmployeesRightInfo();
            model1.ID = Listj[0].ID;
            model1.权限组名称 = Listj[0].权限组名称;
            model1.权限 = Listj[0].权限;
            model1.部门权限 = ",";
            model1.员工权限 = ",";
            model1.序号 = Listj[0].序号;
            bll.EmployeesRightUpdateById(model1);

        }

        Check2(TreeView2.CheckedNodes);

    }

    /// <summary>
    /// Like Check, this rebuilds the strings from every checked node, re-reading and saving the
    /// record once per checked node.
    /// </summary>
    protected void Check2(TreeNodeCollection tvNodes)
    {
        foreach (TreeNode tn in tvNodes)
        {
            if (tn.Checked)
            {
                string testStr = tn.Value.ToString();
                if (testStr.IndexOf("e") > -1)
                {
                    string parent_id = tn.Parent.Value.ToString();
                    EmployeesRight bll1 = new EmployeesRight();
                    IList<EmployeesRightInfo> Listj1 = new List<EmployeesRightInfo>();
                    Listj1 = bll1.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
                    if (Listj1.Count > 0)
                    {
                        string qx = Listj1[0].员工权限;
                        // The "e" is stripped to get the EID. For example, "," plus e42 gives
                        // ",42,", then e43 gives ",42,43,", and visiting e42 again adds nothing.
                        if (qx.IndexOf("," + testStr.Replace("e", "") + ",") < 0)
                        {
                            qx = qx + testStr.Replace("e", "") + ",";
                        }
                        EmployeesRightInfo model1 = new EmployeesRightInfo();
                        model1.ID = Listj1[0].ID;
                        model1.权限组名称 = Listj1[0].权限组名称;
                        model1.权限 = Listj1[0].权限;
                        model1.序号 = Listj1[0].序号;
                        model1.部门权限 = Listj1[0].部门权限;
                        model1.员工权限 = qx;
                        bll1.EmployeesRightUpdateById(model1);

                    }
                }
                else
                {
                    EmployeesRight bll = new EmployeesRight();
                    IList<EmployeesRightInfo> Listj;
                    Listj = bll.GetEmployeesRightById(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
                    if (Listj.Count > 0)
                    {
                        string qx = Listj[0].部门权限;
                        // Department ids are appended the same way, so "," plus department 3 gives
                        // ",3,".
                        string like1 = "," + tn.Value.ToString() + ",";
                        if (qx.IndexOf(like1) < 0)
                        {
                            qx = qx + tn.Value.ToString() + ",";
                        }

                        EmployeesRightInfo model1 = new EmployeesRightInfo();
                        model1.ID = Listj[0].ID;
                        model1.权限组名称 = Listj[0].权限组名称;
                        model1.权限 = Listj[0].权限;
                        model1.序号 = Listj[0].序号;
                        model1.部门权限 = qx;
                        model1.员工权限 = Listj[0].员工权限;
                        bll.EmployeesRightUpdateById(model1);

                    }
                }
            }
            if (tn.ChildNodes.Count != 0)
            {
                Check2(tn.ChildNodes);
            }
        }
    }
    /// <summary>
    /// On the first request the trees are built with no checks and the grid is bound; postbacks
    /// rely on the controls keeping their state, so nothing is rebuilt here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The check-changed handlers run only on a postback, so on every request a click on either
        // tree is wired to the client function postBackCheckBox.
        TreeView1.Attributes.Add("onclick", "postBackCheckBox()");
        TreeView2.Attributes.Add("onclick", "postBackCheckBox()");
        // The login check runs before the first-load binding.
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            Init_TreeView2("1", "0", -1);
            Init_TreeView("1", "0", -1);

            Bind();
        }
    }
}
