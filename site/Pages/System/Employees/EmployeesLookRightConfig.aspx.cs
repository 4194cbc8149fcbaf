/*
 * A page whose code-behind only calls CRM.Common.Login.IsLogin on each load, before any other page
 * work runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CRM.Model;
using CRM.BLL;
public partial class Pages_System_Employees_EmployeesLookRightConfig : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
    }
}
