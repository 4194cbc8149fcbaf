<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ClientInfo.aspx.cs" Inherits="Pages_Client_ClientInfo" Title="客户资料" %>
<%@ Register Src="~/Controls/Client/ClientInfoControl.ascx" TagName="ClientInfoControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>客户资料</h3>
<uc1:ClientInfoControl ID="ClientInfo1" runat="server" />
</asp:Content>
