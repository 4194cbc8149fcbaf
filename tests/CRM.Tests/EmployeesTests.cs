/*
 * Checks the employee, permission group and page-operation screens, plus the own-profile and
 * address book pages. It posts to each screen through Browser and reads the HTML or alerts that
 * come back. Several tests add ten rows first so that the grid has more than one page, then move
 * with LastPage. Those tests check that a selection made on one page no longer counts after
 * paging: modify and tick must alert instead of changing a row. Rows are selected or deleted with
 * RowCommand or RowImage, found by the text the test gave them.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Employees, permission groups, page operations, own profile and address book.</summary>
    public class EmployeesTests
    {
        private const string EmployeesPage = "/Pages/System/Employees/Employees.aspx";
        /// <summary>
        /// The group page holds the group grid, the menu tree used by TreeCheckBox and the
        /// rblDepartmentRight data-right choices.
        /// </summary>
        private const string GroupsPage = "/Pages/System/Employees/EmployeesRightConfig.aspx";

        [Fact]
        public void EmployeeIsAddedAndAUsedLoginNameIsRefused()
        {
            Browser admin = Browser.Login();
            string login = Browser.Unique("emp");
            Screens.AddEmployee(admin, login, "1");
            Assert.Contains("添加成功", admin.Alerts);

            // Adding the same login again is refused with a message written into the page rather
            // than an alert.
            Screens.AddEmployee(admin, login, "1");
            Assert.Contains("登录名已存在，请修改！", admin.Html);
            admin.LastPage("GridView1");
            // The grid's last page must hold exactly one row with the login in both the name and
            // login columns, so the refused add stored nothing.
            Assert.Single(Regex.Matches(admin.Html, "<td>" + login + "</td><td>" + login + "</td>"));
        }

        [Fact]
        public void ModifyWithAnEmptyPasswordKeepsTheOldOne()
        {
            Browser admin = Browser.Login();
            string login = Browser.Unique("mod");
            Screens.AddEmployee(admin, login, "1");
            admin.LastPage("GridView1");
            admin.RowCommand(login, "Select");
            Assert.Contains("value=\"" + login + "\"", admin.Html);
            // Button2 modifies the selected employee with the password box empty. The next lines
            // expect the row renamed and a login without an explicit password still reaching
            // index.aspx.
            admin.Click("Button2", "txtEmployeesName", "新名字", "txtEmployeesPWD", "");
            Assert.Contains("<td>新名字</td><td>" + login + "</td>", admin.Html);
            Assert.EndsWith("/index.aspx", Browser.Login(login).Url);
        }

        [Fact]
        public void ModifyAfterPagingNeedsAnEmployeeChosenAgain()
        {
            Browser admin = Browser.Login();
            // Ten extra employees push rows onto a later grid page.
            for (int i = 0; i < 10; i++)
            {
                Screens.AddEmployee(admin, Browser.Unique("pg"), "1");
            }
            admin.Get(EmployeesPage);
            // Selects the admin row on the first page, then pages away. Modify must then alert
            // that no employee is chosen and must not rename any row.
            admin.RowCommand("<td>admin</td>", "Select");
            admin.LastPage("GridView1");
            admin.Click("Button2", "txtEmployeesName", "改错人");
            Assert.Contains("未选择员工!", admin.Alerts);
            Assert.DoesNotContain("<td>改错人</td>", admin.Html);
        }

        [Fact]
        public void EmployeeIsDeletedAndTheBossRowHasNoDeleteButton()
        {
            Browser admin = Browser.Login();
            string login = Browser.Unique("del");
            admin.Get(EmployeesPage);
            // The admin row must carry no image button, so it cannot be deleted from the grid.
            Assert.DoesNotContain("type=\"image\"", admin.Row("<td>admin</td>"));
            Screens.AddEmployee(admin, login, "1");
            admin.LastPage("GridView1");
            // RowImage clicks the image button in the new employee's row, which removes that row.
            admin.RowImage("<td>" + login + "</td>");
            Assert.DoesNotContain("<td>" + login + "</td>", admin.Html);
        }

        [Fact]
        public void GroupIsAddedRenamedAndDeleted()
        {
            Browser admin = Browser.Login();
            string name = Browser.Unique("组"), renamed = name + "改";
            admin.Get(GroupsPage);
            // Button1 adds a group numbered 5; once the row is selected, Button2 renames it, and
            // the Delete row command removes it.
            admin.Click("Button1", "txtEmployeesRightName", name, "txtEmployeesRightNo", "5");
            admin.RowCommand(name, "Select");
            admin.Click("Button2", "txtEmployeesRightName", renamed);
            Assert.Contains("<td>" + renamed + "</td>", admin.Html);
            admin.RowCommand(renamed, "Delete");
            Assert.DoesNotContain("<td>" + renamed + "</td>", admin.Html);
        }

        [Fact]
        public void TickingAMenuAndItsOperationStoresThemForTheGroup()
        {
            Browser admin = Browser.Login();
            string op = Browser.Unique("导出");
            admin.Get("/Pages/System/Employees/PagesRightConfig.aspx");
            // Link selects the menu that the new operation is added under.
            admin.Link("联系记录");
            admin.Click("Button1", "txtPagesRightName", op, "txtPagesRightNo", "1");
            string group = Browser.Unique("组");
            // AddGroup is given the menu path and the operation to tick for the new group.
            Screens.AddGroup(admin, group, "客户管理", "联系记录", op);
            admin.Get(GroupsPage);
            admin.RowCommand(group, "Select");
            // Selecting the group again must show the operation node and the contact-record menu
            // ticked, while the client-list menu is left unticked.
            Assert.Contains("checked=\"checked\" /><a id=\"ctl00_ContentPlaceHolder1_TreeView1_0_1_0_txt\"", admin.Html);
            Assert.Matches("name=\"[^\"]*\" type=\"checkbox\" checked=\"checked\" /><a[^>]*>联系记录</a>", admin.Html);
            Assert.Matches("name=\"[^\"]*\" type=\"checkbox\" /><a[^>]*>客户列表</a>", admin.Html);
        }

        [Fact]
        public void DataRightIsAllOwnOrChosenDepartmentsAndEmployees()
        {
            Browser admin = Browser.Login();
            string group = Browser.Unique("组");
            Screens.AddGroup(admin, group);
            admin.Get(GroupsPage);
            admin.RowCommand(group, "Select");
            // Chooses data right 1 by posting the radio list with __EVENTTARGET naming its third
            // item ($2). The two tree posts then tick a department and an employee for the group.
            admin.Post("rblDepartmentRight", "1", "__EVENTTARGET", "ctl00$ContentPlaceHolder1$rblDepartmentRight$2");
            admin.Post(admin.TreeCheckBox("总经办"), "on");
            admin.Post(admin.TreeCheckBox("管理员"), "on");
            // Selecting the group again reloads its settings, so the checks below see what the
            // group now holds rather than the posted form.
            admin.RowCommand(group, "Select");
            Assert.Contains("value=\"1\" checked=\"checked\"", admin.Html);
            Assert.Matches("type=\"checkbox\" checked=\"checked\" /><a[^>]*>总经办</a>", admin.Html);
            Assert.Matches("type=\"checkbox\" checked=\"checked\" /><a[^>]*>管理员</a>", admin.Html);

            // Items $1 and $0 carry the values 0 and -1. Each value is checked after the group is
            // selected again.
            admin.Post("rblDepartmentRight", "0", "__EVENTTARGET", "ctl00$ContentPlaceHolder1$rblDepartmentRight$1");
            admin.RowCommand(group, "Select");
            Assert.Contains("value=\"0\" checked=\"checked\"", admin.Html);
            admin.Post("rblDepartmentRight", "-1", "__EVENTTARGET", "ctl00$ContentPlaceHolder1$rblDepartmentRight$0");
            admin.RowCommand(group, "Select");
            Assert.Contains("value=\"-1\" checked=\"checked\"", admin.Html);
        }

        [Fact]
        public void TickingOrModifyingWithNoGroupChosenAlerts()
        {
            Browser admin = Browser.Login();
            admin.Get(GroupsPage);
            // With no group selected, ticking a tree node alerts instead of saving anything.
            admin.Post(admin.TreeCheckBox("客户管理"), "on");
            Assert.Contains("请选择权限组!", admin.Alerts);

            // Ten groups numbered 99 push rows onto a later page.
            for (int i = 0; i < 10; i++)
            {
                admin.Click("Button1", "txtEmployeesRightName", Browser.Unique("组"), "txtEmployeesRightNo", "99");
            }
            // Selecting 系统管理员 and then paging away drops the selection. Both the tree post with a
            // null value and Button2 must then alert again.
            admin.RowCommand("系统管理员", "Select");
            admin.LastPage("GridView1");
            admin.Post(admin.TreeCheckBox("客户管理"), null);
            Assert.Contains("请选择权限组!", admin.Alerts);
            admin.Click("Button2", "txtEmployeesRightName", "改错组");
            Assert.Contains("请选择权限组!", admin.Alerts);
        }

        [Fact]
        public void PageOperationIsAddedRenamedAndDeletedUnderTheChosenMenu()
        {
            Browser admin = Browser.Login();
            string op = Browser.Unique("打印"), renamed = op + "改";
            admin.Get("/Pages/System/Employees/PagesRightConfig.aspx");
            // Adding before any menu is linked alerts that no page is chosen.
            admin.Click("Button1", "txtPagesRightName", op, "txtPagesRightNo", "1");
            Assert.Contains("未选择页面!", admin.Alerts);
            // Linking a menu puts its name in the page and scopes the operation grid to that menu.
            admin.Link("客户提醒");
            Assert.Contains("value=\"客户提醒\"", admin.Html);
            admin.Click("Button1", "txtPagesRightName", op, "txtPagesRightNo", "1");
            admin.RowCommand(op, "Select");
            admin.Click("Button2", "txtPagesRightName", renamed);
            Assert.Contains("<td>" + renamed + "</td>", admin.Html);
            // Linking another menu hides the renamed operation and drops its selection, so modify
            // then alerts that no operation is chosen.
            admin.Link("客户列表");
            Assert.DoesNotContain("<td>" + renamed + "</td>", admin.Html);
            admin.Click("Button2", "txtPagesRightName", renamed);
            Assert.Contains("未选择操作!", admin.Alerts);
            admin.Link("客户提醒");
            admin.RowCommand(renamed, "Delete");
            Assert.DoesNotContain("<td>" + renamed + "</td>", admin.Html);
        }

        [Fact]
        public void OwnProfileShowsFixedListsAndSavesNameAndPassword()
        {
            Browser admin = Browser.Login();
            string login = Browser.Unique("me");
            Screens.AddEmployee(admin, login, "1");
            Browser b = Browser.Login(login);
            b.Get("/Pages/Person/ChangePwd.aspx");
            Assert.Contains("value=\"" + login + "\"", b.Html);
            // The own-profile page shows four disabled drop-downs. The password input must not
            // echo 123456.
            Assert.Equal(4, Regex.Matches(b.Html, "<select[^>]*disabled=\"disabled\"").Count);
            Assert.DoesNotContain("123456", Regex.Match(b.Html, "<input[^>]*txtEmployeesPWD[^>]*>").Value);
            // Saving only a new name keeps the old password working. Saving 654321 then replaces
            // the password, and the new name persists.
            b.Click("Button2", "txtEmployeesName", "改名");
            Assert.EndsWith("/index.aspx", Browser.Login(login).Url);
            b.Click("Button2", "txtEmployeesPWD", "654321");
            Assert.EndsWith("/index.aspx", Browser.Login(login, "654321").Url);
            Assert.Contains("value=\"改名\"", Browser.Login(login, "654321").Get("/Pages/Person/ChangePwd.aspx"));
        }

        [Fact]
        public void AddressBookListsTheEmployeesWithoutLoginSelectAndDelete()
        {
            Browser b = Browser.Login();
            b.Get("/Pages/Company/AddressBook_.aspx");
            // The address book shows name and department columns but no login column and no
            // Select$ postbacks.
            Assert.Contains("<td>管理员</td><td>总经办</td>", b.Html);
            Assert.DoesNotContain("登录名", b.Html);
            Assert.DoesNotContain("Select$", b.Html);
        }
    }
}
