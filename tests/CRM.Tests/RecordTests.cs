/*
 * Covers the two kinds of client record, contact records and reminders. Theories run most tests
 * once per kind: the kind string builds page names such as ClientContact.aspx and
 * ClientRemindInfo.aspx, and the list argument is the name prefix of that page's list control.
 * ChooseNewClient leaves the record page with a new client chosen, and AddRecord posts a record
 * directly to the info page with SelectedIndex 0. Tests then move between the list and info pages
 * by following links taken from the HTML.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Contact records and reminders of a client.</summary>
    public class RecordTests
    {
        /// <summary>Adds a client and opens the record page with that client chosen in the client list; returns the client's id.</summary>
        private static string ChooseNewClient(Browser b, string kind, string client)
        {
            Screens.AddClient(b, client);
            string id = Screens.OpenClient(b, client);
            b.Get("/Pages/Client/Client" + kind + ".aspx");
            // Link chooses the client in the page's client list; the record list control then acts
            // on that client.
            b.Link(client);
            return id;
        }

        /// <summary>
        /// Contact pages take both a title and content, so the text fills both boxes. For
        /// reminders, txtContent is named twice with the same text.
        /// </summary>
        private static void AddRecord(Browser b, string kind, string clientId, string text)
        {
            b.Get("/Pages/Client/Client" + kind + "Info.aspx?ClientID=" + clientId + "&SelectedIndex=0");
            b.Click("Button1", kind == "Contact" ? "txtTitle" : "txtContent", text, "txtContent", text);
        }

        [Theory]
        [InlineData("Contact", "ClientContactList1")]
        [InlineData("Remind", "ClientRemindListControl1")]
        public void RecordIsAddedListedOpenedAndModified(string kind, string list)
        {
            Browser b = Browser.Login();
            string client = Browser.Unique("录"), text = Browser.Unique("记");
            ChooseNewClient(b, kind, client);
            // The list's add button answers with a script redirect. The regex pulls out the
            // location.href target, and the next Get follows it.
            b.Click(list + "$Button1");
            b.Get(Regex.Match(b.Html, "location.href='([^']*)'").Groups[1].Value);
            Assert.Contains("value=\"" + client + "\"", b.Html);
            // The second date box appears only after the rblIsEnd option with value 1 is chosen by
            // postback.
            Assert.DoesNotContain("txtDateTime2", b.Html);
            b.Post("rblIsEnd", "1", "__EVENTTARGET", b.Name("rblIsEnd") + "$1");
            Assert.Contains("txtDateTime2", b.Html);
            b.Click("Button1", kind == "Contact" ? "txtTitle" : "txtContent", text, "txtContent", text);
            Assert.Contains("添加成功", b.Html);

            // Goes back through the page's own link to the record list, turning &amp; in the
            // attribute back into &.
            b.Get(Regex.Match(b.Html, "href=\"(/Pages/Client/Client" + kind + ".aspx[^\"]*)\"").Groups[1].Value.Replace("&amp;", "&"));
            Assert.Contains(">" + text + "</a>", b.Html);
            b.Link(text);
            Assert.Matches("name=\"[^\"]*rblIsEnd\" value=\"1\" checked=\"checked\"", b.Html);
            Assert.Contains("txtDateTime2", b.Html);
            // Modifies the record, then fetches the same URL again to check that the new text was
            // stored.
            b.Click("Button2", "txtContent", text + "改");
            Assert.Contains("修改成功！", b.Html);
            Assert.Contains(text + "改", b.Get(b.Url));
        }

        [Theory]
        [InlineData("Contact", "ClientContactList1")]
        [InlineData("Remind", "ClientRemindListControl1")]
        public void OnlyOwnRecordsAreModifiedAndDeleted(string kind, string list)
        {
            Browser admin = Browser.Login();
            string login = Browser.Unique("rec");
            Screens.AddEmployee(admin, login, "1");
            string client = Browser.Unique("录"), mine = Browser.Unique("我"), theirs = Browser.Unique("他");
            string id = ChooseNewClient(admin, kind, client);
            AddRecord(admin, kind, id, mine);
            // The second employee adds a record to the admin's client.
            AddRecord(Browser.Login(login), kind, id, theirs);

            admin.Get("/Pages/Client/Client" + kind + ".aspx");
            admin.Link(client);
            // Both rows are ticked for deletion. Only the admin's own record must go; the other
            // record stays, and it opens without a modify button.
            admin.Click(list + "$Button2", admin.RowCheckBox(">" + mine + "<"), "on", admin.RowCheckBox(">" + theirs + "<"), "on");
            Assert.DoesNotContain(">" + mine + "<", admin.Html);
            Assert.Contains(">" + theirs + "<", admin.Html);
            admin.Link(theirs);
            Assert.Contains(theirs, admin.Html);
            Assert.DoesNotContain("value=\"修改\"", admin.Html);
        }

        [Theory]
        [InlineData("Contact", "ClientContactList1")]
        [InlineData("Remind", "ClientRemindListControl1")]
        public void AddNeedsAClientAndPagingKeepsTheClient(string kind, string list)
        {
            Browser b = Browser.Login();
            b.Get("/Pages/Client/Client" + kind + ".aspx");
            // Pressing add with no client chosen must alert.
            b.Click(list + "$Button1");
            Assert.Contains("请选择客户", b.Alerts);

            string client = Browser.Unique("页");
            string id = ChooseNewClient(b, kind, client);
            // The D2 format names the eleven records 第00 to 第10. After paging, 第00 must appear on
            // page 2 and 第01 must not, and the chosen client must still apply to that page.
            for (int i = 0; i < 11; i++)
            {
                AddRecord(b, kind, id, "第" + i.ToString("D2") + client);
            }
            b.Get("/Pages/Client/Client" + kind + ".aspx");
            b.Link(client);
            Assert.DoesNotContain(">第00" + client + "<", b.Html);
            // Event posts a Page$2 command to the list control's grid.
            b.Event(list + "$GridView1", "Page$2");
            Assert.Contains(">第00" + client + "<", b.Html);
            Assert.DoesNotContain(">第01" + client + "<", b.Html);
        }

        [Fact]
        public void EleventhClientStaysChosenAfterARecordIsOpened()
        {
            Browser b = Browser.Login();
            string client = Browser.Unique("十一"), text = Browser.Unique("记");
            Screens.AddClient(b, client);
            string id = Screens.OpenClient(b, client);
            AddRecord(b, "Contact", id, text);
            // Ten later clients push the first client off the first page of the client list.
            for (int i = 0; i < 10; i++)
            {
                Screens.AddClient(b, Browser.Unique("后"));
            }
            b.Get("/Pages/Client/ClientContact.aspx");
            b.LastPage("ClientList1$GridView1");
            b.Link(client);
            b.Link(text);
            // Following the record's link back to the list must keep that client chosen. The add
            // redirect must carry the client's id and SelectedIndex 10.
            b.Get(Regex.Match(b.Html, "href=\"(/Pages/Client/ClientContact.aspx[^\"]*)\"").Groups[1].Value.Replace("&amp;", "&"));
            b.Click("ClientContactList1$Button1");
            Assert.Contains("ClientContactInfo.aspx?ClientID=" + id + "&SelectedIndex=10'", b.Html);
        }

        [Theory]
        [InlineData("Contact")]
        [InlineData("Remind")]
        public void StepViewListsTheRecordsReadOnly(string kind)
        {
            Browser b = Browser.Login();
            string client = Browser.Unique("步"), text = Browser.Unique("记");
            string id = ChooseNewClient(b, kind, client);
            AddRecord(b, kind, id, text);
            b.Get("/Pages/Client/ClientStepBottom" + kind + ".aspx?ClientID=" + id);
            // In the step view, record titles are disabled links, and the page has no submit
            // buttons or check boxes.
            Assert.Matches("<a disabled=\"disabled\" id=\"[^\"]*LinkButton1\">" + text + "</a>", b.Html);
            Assert.DoesNotContain("type=\"submit\"", b.Html);
            Assert.DoesNotContain("type=\"checkbox\"", b.Html);
        }
    }
}
