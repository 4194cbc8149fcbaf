/*
 * End-to-end tests that drive the basic-data configuration pages of the running site through
 * Browser, logged in as admin. Each test creates uniquely named rows so runs do not collide, then
 * checks the returned HTML and alert texts after adding, selecting, modifying, deleting and
 * paging. Six list pages share one layout: GridView1, a name box and a number box, Button1 to add
 * and Button2 to modify. Because of that, one theory covers all six. The department and role pages
 * are trees with a parent list, and the province page adds a second grid of cities.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Client phases, ranks, rates, statuses, types, feedback types, departments, roles, provinces.</summary>
    public class BasicDataTests
    {
        [Theory]
        [InlineData("ClientPhaseConfig", "ClientPhase")]
        [InlineData("ClientRankConfig", "ClientRank")]
        [InlineData("ClientRateConfig", "ClientRate")]
        [InlineData("ClientStatusConfig", "ClientStatus")]
        [InlineData("ClientTypeConfig", "ClientType")]
        [InlineData("FeedbackTypeConfig", "FeedbackType")]
        public void ListIsAddedPickedModifiedAndDeleted(string page, string box)
        {
            Browser b = Browser.Login();
            // changed extends second, yet the exact "<td>…</td>" checks still tell the two names
            // apart.
            string first = Browser.Unique("甲"), second = Browser.Unique("乙"), changed = second + "改";
            b.Get("/Pages/System/Basic/" + page + ".aspx");
            // txtClientRateContent exists only on the rate page. Elsewhere Name falls back to the
            // raw id, and the extra field is posted unused.
            b.Click("Button1", "txt" + box + "Name", first, "txt" + box + "No", "1", "txtClientRateContent", "描述");
            b.Click("Button1", "txt" + box + "Name", second, "txt" + box + "No", "2");
            Assert.Contains("<td>" + first + "</td>", b.Html);
            // Selecting a row loads its name into the text box, which marks the row that the
            // modify below targets.
            b.RowCommand(second, "Select");
            Assert.Contains("value=\"" + second + "\"", b.Html);
            // Button2 saves the new name and number over the selected row, replacing its cell
            // rather than adding a new one.
            b.Click("Button2", "txt" + box + "Name", changed, "txt" + box + "No", "3");
            Assert.Contains("<td>" + changed + "</td>", b.Html);
            Assert.DoesNotContain("<td>" + second + "</td>", b.Html);
            b.RowCommand(changed, "Delete");
            Assert.DoesNotContain("<td>" + changed + "</td>", b.Html);
            Assert.Contains("<td>" + first + "</td>", b.Html);
        }

        [Theory]
        [InlineData("ClientPhaseConfig", "ClientPhase", "未选择客户阶段!")]
        [InlineData("ClientRankConfig", "ClientRank", "未选择客户级别!")]
        [InlineData("ClientRateConfig", "ClientRate", "未选择客户进度!")]
        [InlineData("ClientStatusConfig", "ClientStatus", "未选择客户状态!")]
        [InlineData("ClientTypeConfig", "ClientType", "未选择客户类型!")]
        [InlineData("FeedbackTypeConfig", "FeedbackType", "未选择联系类型!")]
        public void ModifyAfterDeletingOrPagingNeedsARowChosenAgain(string page, string box, string alert)
        {
            Browser b = Browser.Login();
            string first = Browser.Unique("前"), second = Browser.Unique("后");
            b.Get("/Pages/System/Basic/" + page + ".aspx");
            b.Click("Button1", "txt" + box + "Name", first, "txt" + box + "No", "-1", "txtClientRateContent", "描述");
            b.Click("Button1", "txt" + box + "Name", second, "txt" + box + "No", "-1");
            b.RowCommand(second, "Select");
            // Deleting a different row after a selection must clear the selection, so the modify
            // below has to raise the not-selected alert.
            b.RowCommand(first, "Delete");
            b.Click("Button2", "txt" + box + "Name", "改错");
            Assert.Contains(alert, b.Alerts);

            // Ten more rows are added before paging. LastPage only posts when a pager is rendered,
            // so the second alert check depends on the grid showing one.
            for (int i = 0; i < 10; i++)
            {
                b.Click("Button1", "txt" + box + "Name", Browser.Unique("行"), "txt" + box + "No", "99");
            }
            b.RowCommand(second, "Select");
            b.LastPage("GridView1");
            b.Click("Button2", "txt" + box + "Name", "改错");
            Assert.Contains(alert, b.Alerts);
        }

        [Theory]
        [InlineData("DepartmentConfig", "txtDepartmentName", "ddlPreDepart", "未选择部门!")]
        [InlineData("RoleConfig", "txtRoleName", "ddlPreRole", "未选择角色!")]
        public void TreeNestsChildrenAndIsModifiedAndDeleted(string page, string nameBox, string parentList, string alert)
        {
            Browser b = Browser.Login();
            string root = Browser.Unique("总"), child = Browser.Unique("分"), changed = child + "改";
            b.Get("/Pages/System/Basic/" + page + ".aspx");
            // On the tree pages Button1 modifies the chosen node, so with none chosen it must
            // alert.
            b.Click("Button1", nameBox, "x", "txtNo", "1");
            Assert.Contains(alert, b.Alerts);
            // Button3 adds a node. Parent value "0" makes it top-level, and the child's parent
            // value is looked up in the list by the root's text.
            b.Click("Button3", nameBox, root, "txtNo", "1", parentList, "0");
            b.Click("Button3", nameBox, child, "txtNo", "1", parentList, Screens.Option(b, parentList, root));
            // Captures the numeric path in the root node's element id. The child must then carry
            // that path plus "_0", which makes it the root's first child.
            string rootId = Regex.Match(b.Html, "TreeView1_([0-9_]+)_txt\"[^>]*>" + root + "<").Groups[1].Value;
            Assert.Matches("TreeView1_" + rootId + "_0_txt\"[^>]*>" + child + "<", b.Html);

            // Clicking the node loads it into the form. Button1 then renames it in place under the
            // same parent.
            b.Link(child);
            Assert.Contains("value=\"" + child + "\"", b.Html);
            b.Click("Button1", nameBox, changed);
            Assert.Matches("TreeView1_" + rootId + "_0_txt\"[^>]*>" + changed + "<", b.Html);
            b.Link(changed);
            // Button2 deletes the chosen node while the root stays.
            b.Click("Button2");
            Assert.DoesNotContain(">" + changed + "<", b.Html);
            Assert.Contains(">" + root + "<", b.Html);
        }

        [Fact]
        public void ProvincesAndTheirOwnCities()
        {
            Browser b = Browser.Login();
            string province = Browser.Unique("省"), other = Browser.Unique("省"), city = Browser.Unique("市"), otherCity = Browser.Unique("市");
            b.Get("/Pages/System/Basic/ProvinceConfig.aspx");
            // With nothing selected, modifying a province, adding a city and modifying a city each
            // raise an alert.
            b.Click("Button2", "txtProvinceName", "x", "txtProvinceNo", "1");
            Assert.Contains("未选择省份", b.Alerts);
            b.Click("Button3", "txtCityName", "x", "txtCityNo", "1");
            Assert.Contains("未选择省份", b.Alerts);
            b.Click("Button4", "txtCityName", "x", "txtCityNo", "1");
            Assert.Contains("未选择地区", b.Alerts);
            b.Click("Button1", "txtProvinceName", province, "txtProvinceNo", "1");
            b.Click("Button1", "txtProvinceName", other, "txtProvinceNo", "2");
            b.RowCommand(other, "Select");
            // The city is added under the selected province other.
            b.Click("Button3", "txtCityName", otherCity, "txtCityNo", "1");
            b.RowCommand(province, "Select");
            Assert.Contains("value=\"" + province + "\"", b.Html);
            Assert.Contains("<td>" + other + "</td>", b.Html);
            b.Click("Button2", "txtProvinceName", province + "改");
            Assert.Contains("<td>" + province + "改</td>", b.Html);

            b.Click("Button4", "txtCityName", city, "txtCityNo", "1");
            Assert.Contains("未选择地区", b.Alerts);
            b.Click("Button3", "txtCityName", city, "txtCityNo", "1");
            // After the city is added to the renamed province, exactly one cell starts with the
            // city prefix, so other's city is not listed.
            Assert.Single(Regex.Matches(b.Html, "<td>市"));
            // Choosing a city of another province and then switching provinces must drop the city
            // selection.
            b.RowCommand(other, "Select");
            b.RowCommand(otherCity, "Select");
            b.RowCommand(province + "改", "Select");
            b.Click("Button4");
            Assert.Contains("未选择地区", b.Alerts);
            b.RowCommand(city, "Select");
            b.Click("Button4", "txtCityName", city + "改");
            Assert.Contains("<td>" + city + "改</td>", b.Html);
            b.RowCommand(city + "改", "Delete");
            Assert.DoesNotContain("<td>" + city + "改</td>", b.Html);
            b.RowCommand(other, "Delete");
            Assert.DoesNotContain("<td>" + other + "</td>", b.Html);

            // The same paging check as on the list pages: after paging, the province selection
            // must no longer count for adding a city.
            for (int i = 0; i < 10; i++)
            {
                b.Click("Button1", "txtProvinceName", Browser.Unique("省"), "txtProvinceNo", "99");
            }
            b.RowCommand(province + "改", "Select");
            b.LastPage("GridView1");
            b.Click("Button3", "txtCityName", city, "txtCityNo", "1");
            Assert.Contains("未选择省份", b.Alerts);
        }
    }
}
