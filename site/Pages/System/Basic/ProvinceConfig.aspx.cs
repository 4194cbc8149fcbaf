/*
 * Maintains provinces and their cities for the session's company id with two linked grids:
 * GridView1 lists provinces and GridView2 lists the cities of the province selected in GridView1.
 * Selecting a province fills its edit boxes and calls Bind2 with its id. Each city add, edit,
 * delete or page change reads the parent province id from GridView1's selection, so a province
 * must be selected first. When paging or a delete drops the province selection, Bind2 is called
 * with "0". Bind2 also clears GridView2's selection on every load.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CRM.Model;
using CRM.BLL;
using System.Collections.Generic;

public partial class Pages_System_Basic_ProvinceConfig : System.Web.UI.Page
{
    protected void Bind()
    {
        Province bll = new Province();
        GridView1.DataSource = bll.GetProvinceByCid(Session["CID"].ToString());
        GridView1.DataKeyNames = new string[] { "id" };
        GridView1.DataBind();
    }
    protected void GridView1_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        int Rowindex = e.NewSelectedIndex;
        Province bll = new Province();
        IList<ProvinceInfo> list = new List<ProvinceInfo>();
        list = bll.GetProvinceById(GridView1.DataKeys[Rowindex].Values["id"].ToString());
        if (list.Count > 0)
        {
            txtProvinceName.Text = list[0].名称;
            txtProvinceNo.Text = list[0].序号.ToString();
        }
        // The city grid follows the newly chosen province; its key is read from DataKeys because
        // this event fires before SelectedIndex takes the new value.
        Bind2(GridView1.DataKeys[Rowindex].Values["id"].ToString());
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int Rowindex = e.RowIndex;
        Province bll = new Province();
        bll.ProvinceDeleteById(GridView1.DataKeys[Rowindex].Values["id"].ToString());
        GridView1.SelectedIndex = -1;
        // No province remains selected, so the city grid is reloaded with "0".
        Bind2("0");
        Bind();
    }

    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        // 选中的是行号，换页后不再指向原省份，地区表也随之清空
        GridView1.SelectedIndex = -1;
        Bind2("0");
        Bind();
    }

    protected void Button1_Click(object sender, EventArgs e)            //新增
    {

        ProvinceInfo model = new ProvinceInfo();
        model.名称 = txtProvinceName.Text.Trim();
        model.序号 = Int32.Parse(txtProvinceNo.Text.Trim());
        model.CID = Int32.Parse(Session["CID"].ToString());
        Province bll = new Province();
        bll.ProvinceAdd(model);
        // Only the province grid is rebound; the city grid and the current selection are left as
        // they were.
        Bind();
    }
    protected void Button2_Click(object sender, EventArgs e)            //修改
    {
        if (GridView1.SelectedIndex > -1)
        {
            ProvinceInfo model = new ProvinceInfo();
            model.名称 = txtProvinceName.Text.Trim();
            model.序号 = Int32.Parse(txtProvinceNo.Text.Trim());
            model.ID = Int32.Parse(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
            Province bll = new Province();
            bll.ProvinceUpdateById(model);
            Bind();
        }
        else
        {
            if (!IsClientScriptBlockRegistered("IsSelected"))
            {
                this.Page.RegisterClientScriptBlock("IsSelected", "<script>alert('未选择省份');</script>");
            }
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        CRM.Common.Login.IsLogin();
        if (!IsPostBack)
        {
            Bind();
        }
    }
    #region  地区配置
    protected void Bind2(string province)
    {
        City bll = new City();
        GridView2.DataSource = bll.GetCityByProvince(province);
        GridView2.DataKeyNames = new string[] { "id" };
        // Row positions change with each reload, so a city must be selected again after one is
        // added or edited.
        GridView2.SelectedIndex = -1;
        GridView2.DataBind();
    }
    protected void GridView2_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
    {
        int Rowindex = e.NewSelectedIndex;
        City bll = new City();
        IList<CityInfo> list = new List<CityInfo>();
        list = bll.GetCityById(GridView2.DataKeys[Rowindex].Values["id"].ToString());
        if (list.Count > 0)
        {
            txtCityName.Text = list[0].名称;
            txtCityNo.Text = list[0].序号.ToString();
        }

    }

    protected void GridView2_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int Rowindex = e.RowIndex;
        City bll = new City();
        bll.CityDeleteById(GridView2.DataKeys[Rowindex].Values["id"].ToString());
        // Rebinding reads the province id from GridView1's selection, which must still be set when
        // a city row is deleted.
        Bind2(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
    }

    protected void Button3_Click(object sender, EventArgs e)        //新增
    {
        // A new city takes its 省份 value from the selected province's id, so the handler stops with
        // an alert when no province is selected.
        if (GridView1.SelectedIndex == -1)
        {
            this.Page.RegisterClientScriptBlock("IsSelected", "<script>alert('未选择省份');</script>");
            return;
        }
        CityInfo model = new CityInfo();
        model.名称 = txtCityName.Text.Trim();
        model.序号 = Int32.Parse(txtCityNo.Text.Trim());
        model.省份 = Int32.Parse(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
        City bll = new City();
        bll.CityAdd(model);
        Bind2(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
    }
    protected void Button4_Click(object sender, EventArgs e)    //修改
    {
        // Any exception in this block ends in the same "no city selected" alert: DataKeys throws
        // for a selected index of -1 in either grid, and Int32.Parse throws on a non-numeric order
        // number.
        try
        {
            CityInfo model = new CityInfo();
            model.名称 = txtCityName.Text.Trim();
            model.序号 = Int32.Parse(txtCityNo.Text.Trim());
            model.省份 = Int32.Parse(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
            model.ID = Int32.Parse(GridView2.DataKeys[GridView2.SelectedIndex].Values["id"].ToString());
            City bll = new City();
            bll.CityUpdateById(model);
        }
        catch
        {
            if (!IsClientScriptBlockRegistered("CityIsSelected"))
            {
                this.Page.RegisterClientScriptBlock("CityIsSelected", "<script>alert('未选择地区');</script>");
            }
        }
        // The city list reloads whether or not the save succeeded, when a province is selected.
        if (GridView1.SelectedIndex > -1)
        {
            Bind2(GridView1.DataKeys[GridView1.SelectedIndex].Values["id"].ToString());
        }
    }

    protected void GridView2_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView2.PageIndex = e.NewPageIndex;
        // The city list is reloaded for the province selected in GridView1, read through its
        // SelectedDataKey.
        Bind2(GridView1.SelectedDataKey["id"].ToString());
    }

    #endregion
}
