<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="EmployeesLookRightConfig.aspx.cs" Inherits="Pages_System_Employees_EmployeesLookRightConfig" Title="查看权限" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>查看权限</h3>
<p>员工可查看的客户由其权限组的数据权限决定，请在“权限组配置”中设置。</p>
</asp:Content>
