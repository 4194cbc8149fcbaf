<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="EmployeesListControl.ascx.cs" Inherits="Controls_Company_EmployeesListControl" %>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
    OnPageIndexChanging="GridView1_PageIndexChanging" OnSelectedIndexChanging="GridView1_SelectedIndexChanging"
    OnRowDeleting="GridView1_RowDeleting" OnRowDataBound="GridView1_RowDataBound">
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
