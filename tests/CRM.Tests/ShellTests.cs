/*
 * Checks the login and shell pages: the frame set opened after login, the refusal alerts of both
 * login forms, and the left menu built from a group's ticked menus. It also checks the master page
 * links and the redirect to error.aspx for pages reached without a login or after LoginOut.aspx.
 */
using System.Linq;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Log in, the frame set and its menu, log out.</summary>
    public class ShellTests
    {
        [Fact]
        public void LoginOpensTheFrameSet()
        {
            Browser b = Browser.Login();
            Assert.EndsWith("/index.aspx", b.Url);
            Assert.Contains("src=\"Left.aspx\"", b.Html);
            Assert.Contains("name=\"Right\"", b.Html);
        }

        [Fact]
        public void LoginRefusesWrongPasswordUnknownNameAndStoppedAccount()
        {
            // A Browser that has not logged in posts the Login.aspx form. Each attempt must raise
            // exactly one alert.
            Browser b = new Browser();
            b.Get("/Login.aspx");
            b.Click("Button1", "txtName", "admin", "txtPWD", "wrong");
            Assert.Equal(new[] { "密码错误！" }, b.Alerts);
            b.Click("Button1", "txtName", "nobody", "txtPWD", "123456");
            Assert.Equal(new[] { "登录名不存在！" }, b.Alerts);

            Browser admin = Browser.Login();
            string login = Browser.Unique("stop");
            // An employee added with status 0 is refused as a stopped account.
            Screens.AddEmployee(admin, login, "1", status: "0");
            b.Click("Button1", "txtName", login, "txtPWD", "123456");
            Assert.Equal(new[] { "该用户已停用！" }, b.Alerts);
        }

        [Fact]
        public void CheckCodePageRefusesAWrongCodeAndDrawsTheCode()
        {
            Browser b = new Browser();
            b.Get("/Default.aspx");
            Assert.Contains("src=\"Validator.aspx\"", b.Html);
            // A Browser built from only the first one's Url and Html posts the form with an empty
            // code, and it must be refused.
            Browser expired = new Browser { Url = b.Url, Html = b.Html };
            expired.Click("Button1", "txtUsername", "admin", "txtPassword", "123456", "txtValidator", "");
            Assert.Equal(new[] { "验证码错误" }, expired.Alerts);
            b.Click("Button1", "txtUsername", "admin", "txtPassword", "123456", "txtValidator", "x");
            Assert.Equal(new[] { "验证码错误" }, b.Alerts);
            // The code image page returns PNG data, whose header holds the text PNG.
            Assert.Contains("PNG", b.Get("/Validator.aspx"));
        }

        [Fact]
        public void LeftMenuShowsOnlyTheGroupsMenusAndLogOutLast()
        {
            Browser admin = Browser.Login();
            string group = Screens.AddGroup(admin, Browser.Unique("组"), "客户管理", "客户列表");
            string login = Browser.Unique("left");
            Screens.AddEmployee(admin, login, group);
            Browser b = Browser.Login(login);
            // Collects the text of every tree node link in order. The group ticked only one menu
            // and one page, so log-out must be the third and last entry.
            string[] menu = System.Text.RegularExpressions.Regex.Matches(b.Get("/Left.aspx"), "_txt\"[^>]*>([^<]*)</a>")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(new[] { "客户管理", "客户列表", "注销" }, menu);
            Assert.Contains("href=\"Pages/Client/Default.aspx\" target=\"Right\"", b.Html);
        }

        [Fact]
        public void MasterPageMenuOpensScreensInTheSameWindow()
        {
            Browser b = Browser.Login();
            b.Get("/Pages/System/Basic/ClientPhaseConfig.aspx");
            // The master page links target _self and use paths relative to the page's folder.
            Assert.Contains("href=\"../../Client/Default.aspx\" target=\"_self\">客户列表</a>", b.Html);
            Assert.Contains("href=\"../../../LoginOut.aspx\"", b.Html);
        }

        [Fact]
        public void PagesNeedALoginAndLogOutEndsTheSession()
        {
            Browser b = new Browser();
            // Without a login, pages redirect to error.aspx, whose script sends the top window
            // back to Default.aspx.
            b.Get("/Pages/Person/ChangePwd.aspx");
            Assert.EndsWith("/error.aspx", b.Url);
            b.Get("/Pages/System/Basic/ClientPhaseConfig.aspx");
            Assert.EndsWith("/error.aspx", b.Url);
            Assert.Contains("window.top.location='/Default.aspx'", b.Html);

            b = Browser.Login();
            b.Get("/index.aspx");
            Assert.EndsWith("/index.aspx", b.Url);
            // After LoginOut.aspx, index.aspx redirects to error.aspx again.
            b.Get("/LoginOut.aspx");
            b.Get("/index.aspx");
            Assert.EndsWith("/error.aspx", b.Url);
        }
    }
}
