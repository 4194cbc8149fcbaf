<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Employees.aspx.cs" Inherits="Pages_System_Employees_Employees" Title="员工管理" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>员工管理</h3>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
    OnPageIndexChanging="GridView1_PageIndexChanging" OnSelectedIndexChanging="GridView1_SelectedIndexChanging"
    OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound">
  <SelectedRowStyle BackColor="#FFCC66" />
  <Columns>
    <asp:BoundField DataField="姓名" HeaderText="姓名" />
    <asp:BoundField DataField="登录名" HeaderText="登录名" />
    <asp:BoundField DataField="部门名称" HeaderText="部门" />
    <asp:BoundField DataField="角色名称" HeaderText="角色" />
    <asp:BoundField DataField="权限组名称" HeaderText="权限组" />
    <asp:BoundField DataField="手机" HeaderText="手机" />
    <asp:BoundField DataField="住宅电话" HeaderText="住宅电话" />
    <asp:BoundField DataField="用户状态" HeaderText="状态" />
    <asp:BoundField DataField="备注" HeaderText="备注" />
    <asp:CommandField ShowSelectButton="True" SelectText="选择" />
    <asp:ButtonField ButtonType="Image" CommandName="Delete" ImageUrl="~/Images/delete.gif" Text="删除" />
  </Columns>
</asp:GridView>
<table>
<tr><td>登录名：</td><td><asp:TextBox ID="txtEmployeesLoginName" runat="server" /> <asp:Label ID="Lable1" runat="server" ForeColor="Red" /></td></tr>
<tr><td>姓名：</td><td><asp:TextBox ID="txtEmployeesName" runat="server" /></td></tr>
<tr><td>密码：</td><td><asp:TextBox ID="txtEmployeesPWD" runat="server" TextMode="Password" />（修改时留空则不改密码）</td></tr>
<tr><td>部门：</td><td><asp:DropDownList ID="ddlDepartment" runat="server" /></td></tr>
<tr><td>角色：</td><td><asp:DropDownList ID="ddlRole" runat="server" /></td></tr>
<tr><td>权限组：</td><td><asp:DropDownList ID="ddlRight" runat="server" /></td></tr>
<tr><td>状态：</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem Value="1">正常</asp:ListItem><asp:ListItem Value="0">停用</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>手机：</td><td><asp:TextBox ID="txtMobile" runat="server" /></td></tr>
<tr><td>住宅电话：</td><td><asp:TextBox ID="txtTel" runat="server" /></td></tr>
<tr><td>备注：</td><td><asp:TextBox ID="txtBz" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" />
</asp:Content>
