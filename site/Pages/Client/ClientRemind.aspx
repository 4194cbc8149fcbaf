<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ClientRemind.aspx.cs" Inherits="Pages_Client_ClientRemind" Title="客户提醒" %>
<%@ Register Src="~/Controls/Client/ClientListControl.ascx" TagName="ClientListControl" TagPrefix="uc1" %>
<%@ Register Src="~/Controls/Client/ClientRemindListControl.ascx" TagName="ClientRemindListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>客户提醒</h3>
<table><tr>
<td valign="top"><uc1:ClientListControl ID="ClientList1" runat="server" OnSelectedIndexChanged="ClientList1_SelectedIndexChanged" OnRowCommand="ClientList1_RowCommand" OnRowDataBound="ClientList1_RowDataBound" /></td>
<td valign="top"><uc1:ClientRemindListControl ID="ClientRemindListControl1" runat="server" OnRowCommand="ClientRemindListControl1_RowCommand" OnPageIndexChanging="ClientRemindListControl1_PageIndexChanging" /></td>
</tr></table>
</asp:Content>
