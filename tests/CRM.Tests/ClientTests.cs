/*
 * Drives the client screens through a logged-in Browser and checks the HTML and alerts that come
 * back. The tests cover adding and modifying a client, the rule that only the owner may modify or
 * delete, a client list filtered by a permission group's data right, the province-to-city
 * drop-down and the read-only step view. Each test makes its own names through Browser.Unique and
 * finds rows by those names. Most assertions read b.Html, so they depend on the page left by the
 * previous Get, Click or Post on the same Browser.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace CRM.Tests
{
    /// <summary>The client list, the client card and a client's step view.</summary>
    public class ClientTests
    {
        [Fact]
        public void ClientIsAddedListedOpenedAndModified()
        {
            Browser b = Browser.Login();
            string name = Browser.Unique("客户");
            Screens.AddClient(b, name);
            Assert.Contains("添加成功", b.Alerts);
            // The sales drop-down on a new client is expected to be disabled. The option of value
            // 1 must be selected right after the -1 placeholder, so the salesperson cannot be
            // picked on this screen.
            Assert.Matches("<select name=\"[^\"]*ddlSales\" disabled=\"disabled\"[^>]*>\\s*<option value=\"-1\">请选择</option>\\s*<option selected=\"selected\" value=\"1\">", b.Html);

            // OpenClient returns the client id, which is used below to reload the card. The opened
            // card must show the name and have no add button.
            string id = Screens.OpenClient(b, name);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            Assert.DoesNotContain("value=\"添加\"", b.Html);
            // Button2 submits the card with a new phone number. Fetching the card again by id on
            // the next lines checks that the number was stored, not only echoed in the post's
            // response.
            b.Click("Button2", "txtClientTel", "020-5678");
            Assert.Contains("修改成功", b.Alerts);
            Assert.Contains("value=\"020-5678\"", b.Get("/Pages/Client/ClientInfo.aspx?ClientID=" + id));
        }

        [Fact]
        public void OnlyOwnClientsAreModifiedAndDeleted()
        {
            Browser admin = Browser.Login();
            // There are two owners: a new employee in group 1 adds one client and the admin adds
            // the other.
            string login = Browser.Unique("sale");
            Screens.AddEmployee(admin, login, "1");
            Browser other = Browser.Login(login);
            string theirs = Browser.Unique("他的"), mine = Browser.Unique("我的");
            Screens.AddClient(other, theirs);
            Screens.AddClient(admin, mine);

            Screens.OpenClient(admin, theirs);
            Assert.Contains("value=\"" + theirs + "\"", admin.Html);
            // The admin can open the other employee's client, but that card carries no modify
            // button.
            Assert.DoesNotContain("value=\"修改\"", admin.Html);

            admin.Get("/Pages/Client/Default.aspx");
            // Both rows are ticked and deleted in one post. Only the admin's own client must
            // disappear; the other employee's client stays listed.
            admin.Click("Button2", admin.RowCheckBox(theirs), "on", admin.RowCheckBox(mine), "on");
            Assert.DoesNotContain(">" + mine + "<", admin.Html);
            Assert.Contains(">" + theirs + "<", admin.Html);
        }

        [Fact]
        public void ListShowsTheClientsTheGroupsDataRightAllows()
        {
            Browser admin = Browser.Login();
            string department = Browser.Unique("部");
            admin.Get("/Pages/System/Basic/DepartmentConfig.aspx");
            // Adds a department under parent 0, then reads its id back from the parent drop-down,
            // where the new department now appears as an option.
            admin.Click("Button3", "txtDepartmentName", department, "txtNo", "1", "ddlPreDepart", "0");
            string departmentId = Screens.Option(admin, "ddlPreDepart", department);
            // Four employees: one placed in the new department, one to be ticked on its own, one
            // left out of every choice, and the viewer whose group's data right is changed below.
            string inDepartment = Browser.Unique("d"), ticked = Browser.Unique("t"), untouched = Browser.Unique("u"), viewer = Browser.Unique("v");
            Screens.AddEmployee(admin, inDepartment, "1", departmentId);
            Screens.AddEmployee(admin, ticked, "1");
            Screens.AddEmployee(admin, untouched, "1");
            string group = Browser.Unique("组");
            Screens.AddEmployee(admin, viewer, Screens.AddGroup(admin, group));
            // Each employee logs in and adds a client named after their own login, so every list
            // entry can be traced to its owner.
            foreach (string login in new[] { inDepartment, ticked, untouched, viewer })
            {
                Screens.AddClient(Browser.Login(login), "客" + login);
            }

            // With data right 0, the viewer sees their own client but not a client added by
            // another employee.
            Screens.SetDataRight(admin, group, "0");
            string list = Browser.Login(viewer).Get("/Pages/Client/Default.aspx");
            Assert.Contains(">客" + viewer + "<", list);
            Assert.DoesNotContain(">客" + ticked + "<", list);

            // With data right -1, the viewer sees clients of any employee, including ones outside
            // the chosen department.
            Screens.SetDataRight(admin, group, "-1");
            list = Browser.Login(viewer).Get("/Pages/Client/Default.aspx");
            Assert.Contains(">客" + untouched + "<", list);
            Assert.Contains(">客" + inDepartment + "<", list);

            // With data right 1 and one department and one employee chosen, the list must show the
            // viewer's own client, the department member's client and the ticked employee's
            // client, and not the untouched one. The list must also contain no entry with the
            // prefix the first test gives Browser.Unique followed by a digit.
            Screens.SetDataRight(admin, group, "1", department, ticked);
            list = Browser.Login(viewer).Get("/Pages/Client/Default.aspx");
            Assert.Contains(">客" + viewer + "<", list);
            Assert.Contains(">客" + inDepartment + "<", list);
            Assert.Contains(">客" + ticked + "<", list);
            Assert.DoesNotContain(">客" + untouched + "<", list);
            Assert.DoesNotMatch(">客户\\d", list);
        }

        [Fact]
        public void ProvinceFillsItsCities()
        {
            Browser b = Browser.Login();
            string province = Browser.Unique("省"), city = Browser.Unique("市");
            b.Get("/Pages/System/Basic/ProvinceConfig.aspx");
            b.Click("Button1", "txtProvinceName", province, "txtProvinceNo", "1");
            // Selecting the new province row makes Button3 add the city under that province.
            b.RowCommand(province, "Select");
            b.Click("Button3", "txtCityName", city, "txtCityNo", "1");
            b.Get("/Pages/Client/ClientInfo.aspx");
            // A fresh client card lists no cities before any province is chosen.
            Assert.DoesNotContain(city, b.Html);
            // Posts the province choice with __EVENTTARGET set to the drop-down's full name, as an
            // ASP.NET auto-postback does, so that the server refills the city list.
            b.Post("ddlProvince", Screens.Option(b, "ddlProvince", province), "__EVENTTARGET", b.Name("ddlProvince"));
            // After the postback, the city list holds only the placeholder and the one new city.
            Assert.Matches("ddlCity\">\\s*<option value=\"-1\">请选择</option>\\s*<option value=\"\\d+\">" + city + "</option>\\s*</select>", b.Html);
        }

        [Fact]
        public void StepViewShowsTheClientReadOnly()
        {
            Browser b = Browser.Login();
            string name = Browser.Unique("步");
            Screens.AddClient(b, name);
            string id = Screens.OpenClient(b, name);
            b.Get("/Pages/Client/Default.aspx");
            // The list links to the step frame set. Its menu frame page targets the StepBottom
            // frame for the client view.
            Assert.Contains("href=\"ClientStep.aspx?ClientID=" + id + "\"", b.Html);
            Assert.Contains("src=\"ClientStepMenu.aspx?ClientID=" + id + "\"", b.Get("/Pages/Client/ClientStep.aspx?ClientID=" + id));
            Assert.Contains("href=\"ClientStepClientInfo.aspx?ClientID=" + id + "\" target=\"StepBottom\"", b.Get("/Pages/Client/ClientStepMenu.aspx?ClientID=" + id));
            // b.Html here is the menu page from the Get on the line above; its back link targets
            // the parent frame.
            Assert.Contains("href=\"Default.aspx\" target=\"_parent\">返回客户列表", b.Html);
            b.Get("/Pages/Client/ClientStepClientInfo.aspx?ClientID=" + id);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            // The bottom client view shows the client's values but has no submit button and no
            // back link.
            Assert.DoesNotContain("type=\"submit\"", b.Html);
            Assert.DoesNotContain("返回客户列表", b.Html);
        }
    }
}
