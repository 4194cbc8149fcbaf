<%@ Page Language="C#" MasterPageFile="~/Pages/Client/ClientStepMasterPage.master" AutoEventWireup="true" CodeBehind="ClientStepBottomContact.aspx.cs" Inherits="Pages_Client_ClientStepBottomContact" Title="联系记录" %>
<%@ Register Src="~/Controls/Client/ClientContactListControl.ascx" TagName="ClientContactListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ClientContactListControl ID="ClientContactList1" runat="server" OnRowDataBound="ClientContactList1_RowDataBound" />
</asp:Content>
