using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CRM.Tests
{
    /// <summary>
    /// Drives the running site (CRM_URL) as a browser does: keeps the session cookie and posts a page back with
    /// every field it rendered. Controls are named by their ID; the page's full names are looked up.
    /// </summary>
    public class Browser
    {
        public static readonly string Site = Environment.GetEnvironmentVariable("CRM_URL") ?? "http://127.0.0.1:8081";
        private static int counter;
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(5) };
        public string Url;
        public string Html;

        /// <summary>A name no other test uses.</summary>
        public static string Unique(string prefix)
        {
            return prefix + DateTime.Now.ToString("HHmmssfff") + System.Threading.Interlocked.Increment(ref counter).ToString("D3");
        }

        public static Browser Login(string name = "admin", string password = "123456")
        {
            Browser b = new Browser();
            b.Get("/Login.aspx");
            b.Click("Button1", "txtName", name, "txtPWD", password);
            return b;
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(path.StartsWith("http") ? path : Site + path).Result);
        }

        private string Read(HttpResponseMessage response)
        {
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, Url + "\n" + Html);
            return Html;
        }

        private static Dictionary<string, string> Attributes(string tag)
        {
            return Regex.Matches(tag, "(\\w+)=\"([^\"]*)\"").Cast<Match>().GroupBy(m => m.Groups[1].Value.ToLower())
                .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));
        }

        /// <summary>The fields a browser would post: inputs, checked boxes, each select's chosen option, text areas.</summary>
        public Dictionary<string, string> Fields()
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input([^>]*)>"))
            {
                Dictionary<string, string> a = Attributes(m.Groups[1].Value);
                string type = a.ContainsKey("type") ? a["type"].ToLower() : "text";
                if (!a.ContainsKey("name") || a.ContainsKey("disabled") || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !a.ContainsKey("checked")) continue;
                fields[a["name"]] = a.ContainsKey("value") ? a["value"] : type == "checkbox" || type == "radio" ? "on" : "";
            }
            foreach (Match m in Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                Dictionary<string, string> a = Attributes(m.Groups[1].Value);
                List<Match> options = Regex.Matches(m.Groups[2].Value, "<option([^>]*)value=\"([^\"]*)\"").Cast<Match>().ToList();
                Match chosen = options.FirstOrDefault(o => o.Groups[1].Value.Contains("selected")) ?? options.FirstOrDefault();
                if (a.ContainsKey("disabled") || chosen == null) continue;
                fields[a["name"]] = WebUtility.HtmlDecode(chosen.Groups[2].Value);
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            {
                fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value).TrimStart('\r', '\n');
            }
            return fields;
        }

        /// <summary>The full name of a field or postback target whose ID is id (or ends with "$" + id).</summary>
        public string Name(string id)
        {
            IEnumerable<string> names = Regex.Matches(Html, "name=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value)
                .Concat(Regex.Matches(Html, "__doPostBack\\(&#39;([^&]*)&#39;").Cast<Match>().Select(m => m.Groups[1].Value));
            return names.FirstOrDefault(n => n == id) ?? names.FirstOrDefault(n => n.EndsWith("$" + id)) ?? id;
        }

        /// <summary>Posts the page back with its fields, changed by pairs of ID and value (a null value leaves the field out).</summary>
        public string Post(params string[] pairs)
        {
            Dictionary<string, string> fields = Fields();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                string name = Name(pairs[i]);
                if (pairs[i + 1] == null) fields.Remove(name); else fields[name] = pairs[i + 1];
            }
            string body = string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
            return Read(client.PostAsync(Url, new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded")).Result);
        }

        public string Click(string button, params string[] pairs)
        {
            Match m = Regex.Match(Html, "<input type=\"submit\" name=\"([^\"]*" + Regex.Escape(button) + ")\" value=\"([^\"]*)\"");
            Assert.True(m.Success, "no button " + button + " on " + Url);
            return Post(pairs.Concat(new[] { m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value) }).ToArray());
        }

        /// <summary>Raises a postback event of a control, as its link does.</summary>
        public string Event(string target, string argument, params string[] pairs)
        {
            return Post(new[] { "__EVENTTARGET", Name(target), "__EVENTARGUMENT", argument }.Concat(pairs).ToArray());
        }

        /// <summary>Goes to the last page a grid's pager offers, if it has a pager.</summary>
        public void LastPage(string grid)
        {
            int[] pages = Regex.Matches(Html, "Page\\$(\\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            if (pages.Length > 0) Event(grid, "Page$" + pages.Max());
        }

        /// <summary>The table row that shows text.</summary>
        public string Row(string text)
        {
            int at = Html.IndexOf(text);
            Assert.True(at > -1, "no " + text + " on " + Url);
            int start = Html.LastIndexOf("<tr", at);
            return Html.Substring(start, Html.IndexOf("</tr>", at) - start);
        }

        /// <summary>Clicks the Select or Delete link of the grid row that shows text.</summary>
        public string RowCommand(string text, string command)
        {
            Match m = Regex.Match(Row(text), "__doPostBack\\(&#39;([^&]*)&#39;,&#39;(" + command + "\\$\\d+)&#39;\\)");
            Assert.True(m.Success, "no " + command + " in the row of " + text);
            return Event(m.Groups[1].Value, m.Groups[2].Value);
        }

        /// <summary>Clicks the postback link (a link button, a tree node) whose text is text.</summary>
        public string Link(string text)
        {
            Match m = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(m.Success, "no link " + text + " on " + Url);
            return Event(m.Groups[1].Value, m.Groups[2].Value);
        }

        /// <summary>Clicks the image button of the grid row that shows text.</summary>
        public string RowImage(string text)
        {
            string name = Regex.Match(Row(text), "type=\"image\" name=\"([^\"]*)\"").Groups[1].Value;
            return Post(name + ".x", "1", name + ".y", "1");
        }

        /// <summary>The name of the check box in the grid row that shows text.</summary>
        public string RowCheckBox(string text)
        {
            return Regex.Match(Row(text), "type=\"checkbox\" name=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>The name of the check box of the tree node that shows text.</summary>
        public string TreeCheckBox(string text)
        {
            Match m = Regex.Match(Html, "name=\"([^\"]*)\" type=\"checkbox\"[^>]*/><a[^>]*>" + Regex.Escape(text) + "</a>");
            Assert.True(m.Success, "no tree node " + text);
            return m.Groups[1].Value;
        }

        public string[] Alerts
        {
            get { return Regex.Matches(Html, "alert\\('([^']*)'\\)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray(); }
        }
    }

    /// <summary>Steps through the screens that several tests need.</summary>
    public static class Screens
    {
        public static string Option(Browser b, string select, string text)
        {
            Match list = Regex.Match(b.Html, "name=\"[^\"]*" + select + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            return Regex.Match(list.Groups[1].Value, "value=\"([^\"]*)\">" + Regex.Escape(text) + "<").Groups[1].Value;
        }

        /// <summary>Adds a permission group on EmployeesRightConfig.aspx and ticks the given menus; returns its id.</summary>
        public static string AddGroup(Browser admin, string name, params string[] menus)
        {
            admin.Get("/Pages/System/Employees/EmployeesRightConfig.aspx");
            admin.Click("Button1", "txtEmployeesRightName", name, "txtEmployeesRightNo", "9");
            admin.RowCommand(name, "Select");
            if (menus.Length > 0)
            {
                admin.Post(menus.SelectMany(m => new[] { admin.TreeCheckBox(m), "on" }).ToArray());
            }
            admin.Get("/Pages/System/Employees/Employees.aspx");
            return Option(admin, "ddlRight", name);
        }

        /// <summary>Adds an employee (password 123456) on Employees.aspx.</summary>
        public static void AddEmployee(Browser admin, string login, string group, string department = "1", string status = "1")
        {
            admin.Get("/Pages/System/Employees/Employees.aspx");
            admin.Click("Button1", "txtEmployeesLoginName", login, "txtEmployeesName", login, "txtEmployeesPWD", "123456",
                "ddlDepartment", department, "ddlRole", "1", "ddlRight", group, "ddlStatus", status);
        }

        /// <summary>Sets a group's 数据权限 on EmployeesRightConfig.aspx; for "1" ticks the given departments and employees.</summary>
        public static void SetDataRight(Browser admin, string group, string right, params string[] ticks)
        {
            admin.Get("/Pages/System/Employees/EmployeesRightConfig.aspx");
            admin.RowCommand(group, "Select");
            admin.Post("rblDepartmentRight", right, "__EVENTTARGET", "ctl00$ContentPlaceHolder1$rblDepartmentRight$" + (int.Parse(right) + 1));
            foreach (string tick in ticks)
            {
                admin.Post(admin.TreeCheckBox(tick), "on");
            }
        }

        /// <summary>Adds a client on ClientInfo.aspx as the logged-in employee.</summary>
        public static void AddClient(Browser b, string name)
        {
            b.Get("/Pages/Client/ClientInfo.aspx");
            b.Click("Button1", "txtClientName", name, "txtClientTel", "010-1234", "txtContacter", "张三");
        }

        /// <summary>Picks a client in the list on Pages/Client/Default.aspx and follows the page to its card; returns its id.</summary>
        public static string OpenClient(Browser b, string name)
        {
            b.Get("/Pages/Client/Default.aspx");
            b.Link(name);
            string url = Regex.Match(b.Html, "location.href='([^']*)'").Groups[1].Value;
            b.Get(url);
            return url.Substring(url.IndexOf("ClientID=") + 9);
        }
    }
}
