<%@ Page Language="C#" MasterPageFile="~/Pages/Client/ClientStepMasterPage.master" AutoEventWireup="true" CodeBehind="ClientStepClientInfo.aspx.cs" Inherits="Pages_Client_ClientStepClientInfo" Title="客户资料" %>
<%@ Register Src="~/Controls/Client/ClientInfoControl.ascx" TagName="ClientInfoControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ClientInfoControl ID="ClientInfo1" runat="server" />
</asp:Content>
