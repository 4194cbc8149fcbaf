/*
 * Code-behind for a page that, on its first request only, hides three columns of a grid nested in
 * an embedded employee list control.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Pages_Company_AddressBook_ : System.Web.UI.Page
{

    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Runs only on the initial request, not on postbacks.
        if (!this.IsPostBack)
        {
            this.Bind();
        }
    }

    protected void Bind()
    {

        // FindControl returns null if no child has this ID, and the column access below would then
        // throw.
        GridView gv = (GridView)this.EmployeesList1.FindControl("GridView1");


        // Indexes are zero-based, so 1, 9 and 10 hide the second, tenth and eleventh columns; the
        // grid needs at least eleven columns.
        gv.Columns[1].Visible = false;
        gv.Columns[9].Visible = false;
        gv.Columns[10].Visible = false;

    }
}
