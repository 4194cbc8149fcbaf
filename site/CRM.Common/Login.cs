/*
 * Checks login credentials against Employees and keeps the signed-in employee's EID and CID in
 * Session under LoginID and CID. IsLogin relies on CheckLogin having set LoginID earlier in the
 * session.
 */
using System.Data;
using System.Web;

namespace CRM.Common
{
    /// <summary>
    /// 登录验证：需要登录的页面可由此类派生。
    /// </summary>
    public class Login : System.Web.UI.Page
    {
        /// <summary>
        /// 验证登录名和密码；通过时把员工编号和公司编号存入 Session 并转到 index.aspx，返回空串，否则返回错误信息。
        /// </summary>
        public static string CheckLogin(string name, string password)
        {
            // The first row is used; with no ORDER BY, which row comes first among duplicates is
            // not fixed.
            DataTable dt = DbHelper.Query("select EID, CID, 密码, 用户状态 from Employees where 登录名 = @name", name);
            if (dt.Rows.Count == 0)
            {
                return "登录名不存在！";
            }
            DataRow row = dt.Rows[0];
            // The stored value is compared as text with the given password, case-sensitively.
            if (row["密码"].ToString() != password)
            {
                return "密码错误！";
            }
            // Only a status whose text is exactly "1" passes, so 0, null and any other value count
            // as disabled.
            if (row["用户状态"].ToString() != "1")
            {
                return "该用户已停用！";
            }
            HttpContext context = HttpContext.Current;
            context.Session["LoginID"] = row["EID"].ToString();
            context.Session["CID"] = row["CID"].ToString();
            // false means the response is not ended, so the calling page keeps running and
            // receives "" to signal success.
            context.Response.Redirect("~/index.aspx", false);
            return "";
        }

        /// <summary>
        /// 未登录时转到 error.aspx。
        /// </summary>
        public static void IsLogin()
        {
            HttpContext context = HttpContext.Current;
            // Only LoginID is checked; CID is not.
            if (context.Session["LoginID"] == null)
            {
                // This overload ends the response, so code after IsLogin does not run for a user
                // who is not logged in.
                context.Response.Redirect("~/error.aspx");
            }
        }
    }
}
