<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="PagesRightConfig.aspx.cs" Inherits="Pages_System_Employees_PagesRightConfig" Title="页面操作配置" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>页面操作配置</h3>
<table><tr>
<td valign="top"><asp:TreeView ID="TreeView1" runat="server" ExpandDepth="1" OnSelectedNodeChanged="TreeView1_SelectedNodeChanged">
  <SelectedNodeStyle BackColor="#FFCC66" /></asp:TreeView></td>
<td valign="top">当前页面：<asp:TextBox ID="txtSelectedPage" runat="server" ReadOnly="True" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
    OnPageIndexChanging="GridView1_PageIndexChanging" OnSelectedIndexChanging="GridView1_SelectedIndexChanging" OnRowDeleting="GridView1_RowDeleting">
  <SelectedRowStyle BackColor="#FFCC66" />
  <Columns>
    <asp:BoundField DataField="操作名称" HeaderText="操作名称" />
    <asp:BoundField DataField="序号" HeaderText="序号" />
    <asp:CommandField ShowSelectButton="True" SelectText="选择" />
    <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
  </Columns>
</asp:GridView>
操作名称：<asp:TextBox ID="txtPagesRightName" runat="server" />
序号：<asp:TextBox ID="txtPagesRightNo" runat="server" Width="50" />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" /></td>
</tr></table>
</asp:Content>
