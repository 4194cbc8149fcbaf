<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="DepartmentConfig.aspx.cs" Inherits="Pages_System_Basic_DepartmentConfig" Title="部门设置" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>部门设置</h3>
<table><tr>
<td valign="top"><asp:TreeView ID="TreeView1" runat="server" ExpandDepth="-1" ShowLines="True" OnSelectedNodeChanged="TreeView1_SelectedNodeChanged">
  <SelectedNodeStyle BackColor="#FFCC66" /></asp:TreeView></td>
<td valign="top">
部门名称：<asp:TextBox ID="txtDepartmentName" runat="server" /><br />
序号：<asp:TextBox ID="txtNo" runat="server" Width="50" /><br />
上级部门：<asp:DropDownList ID="ddlPreDepart" runat="server" /><br />
<asp:Button ID="Button3" runat="server" Text="添加" OnClick="Button3_Click" />
<asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="删除" OnClick="Button2_Click" /></td>
</tr></table>
</asp:Content>
