<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ProvinceConfig.aspx.cs" Inherits="Pages_System_Basic_ProvinceConfig" Title="省份地区" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>省份地区</h3>
<table><tr>
<td valign="top"><b>省份</b>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
    OnPageIndexChanging="GridView1_PageIndexChanging" OnSelectedIndexChanging="GridView1_SelectedIndexChanging" OnRowDeleting="GridView1_RowDeleting">
  <SelectedRowStyle BackColor="#FFCC66" />
  <Columns>
    <asp:BoundField DataField="名称" HeaderText="名称" />
    <asp:BoundField DataField="序号" HeaderText="序号" />
    <asp:CommandField ShowSelectButton="True" SelectText="选择" />
    <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
  </Columns>
</asp:GridView>
名称：<asp:TextBox ID="txtProvinceName" runat="server" />
序号：<asp:TextBox ID="txtProvinceNo" runat="server" Width="50" />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" /></td>
<td valign="top"><b>地区</b>
<asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
    OnPageIndexChanging="GridView2_PageIndexChanging" OnSelectedIndexChanging="GridView2_SelectedIndexChanging" OnRowDeleting="GridView2_RowDeleting">
  <SelectedRowStyle BackColor="#FFCC66" />
  <Columns>
    <asp:BoundField DataField="名称" HeaderText="名称" />
    <asp:BoundField DataField="序号" HeaderText="序号" />
    <asp:CommandField ShowSelectButton="True" SelectText="选择" />
    <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
  </Columns>
</asp:GridView>
名称：<asp:TextBox ID="txtCityName" runat="server" />
序号：<asp:TextBox ID="txtCityNo" runat="server" Width="50" />
<asp:Button ID="Button3" runat="server" Text="添加" OnClick="Button3_Click" />
<asp:Button ID="Button4" runat="server" Text="修改" OnClick="Button4_Click" /></td>
</tr></table>
</asp:Content>
