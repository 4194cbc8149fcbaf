/*
 * Lists the employees of the company whose id is in Session["CID"] in a paged grid with per-row
 * delete. Bind reloads the rows after each page change or delete, and row binding hides delete for
 * boss rows.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CRM.BLL;
using CRM.Model;

public partial class Controls_Company_EmployeesListControl : System.Web.UI.UserControl
{
    private void Bind()
    {
        Employees employee = new Employees();
        // Session["CID"] must be set before binding; calling ToString on a missing entry throws.
        GridView1.DataSource = employee.GetEmployeesByCid(Session["CID"].ToString());
        // Both keys are read back later: eid by the delete handler, boss by the row-binding
        // handler.
        GridView1.DataKeyNames = new string[]{"eid","boss"};
        GridView1.DataBind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        // The new page is shown only after rebinding.
        Bind();
    }
    protected void GridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {

    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int index = e.RowIndex;
        Employees employee = new Employees();
        // The row index maps to the stored eid key.
        employee.EmployeesDeleteById(GridView1.DataKeys[index].Values["eid"].ToString());
        Bind();
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        int index = e.Row.RowIndex;
        // Header and footer rows have index -1 and no data key.
        if(index != -1)
            if (GridView1.DataKeys[index]["boss"].ToString() == "1")
            {
                // The delete button is expected as the first control in the eleventh cell.
                ImageButton btnDelete = e.Row.Cells[10].Controls[0] as ImageButton;
                btnDelete.Visible = false;
            }
    }
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (IsPostBack == false)
        {
            Bind();
        }
    }
}
