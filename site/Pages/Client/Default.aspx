<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Pages_Client_Default" Title="客户列表" %>
<%@ Register Src="~/Controls/Client/ClientListControl.ascx" TagName="ClientListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>客户列表</h3>
<uc1:ClientListControl ID="ClientList1" runat="server" OnSelectedIndexChanged="ClientList1_SelectedIndexChanged" OnRowCommand="ClientList1_RowCommand" />
</asp:Content>
