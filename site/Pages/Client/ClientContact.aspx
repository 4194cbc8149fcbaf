<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ClientContact.aspx.cs" Inherits="Pages_Client_ClientContact" Title="联系记录" %>
<%@ Register Src="~/Controls/Client/ClientListControl.ascx" TagName="ClientListControl" TagPrefix="uc1" %>
<%@ Register Src="~/Controls/Client/ClientContactListControl.ascx" TagName="ClientContactListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>联系记录</h3>
<table><tr>
<td valign="top"><uc1:ClientListControl ID="ClientList1" runat="server" OnSelectedIndexChanged="ClientList1_SelectedIndexChanged" OnRowCommand="ClientList1_RowCommand" OnRowDataBound="ClientList1_RowDataBound" /></td>
<td valign="top"><uc1:ClientContactListControl ID="ClientContactList1" runat="server" OnRowCommand="ClientContactList1_RowCommand" OnPageIndexChanging="ClientContactList_PageIndexChanging" /></td>
</tr></table>
</asp:Content>
