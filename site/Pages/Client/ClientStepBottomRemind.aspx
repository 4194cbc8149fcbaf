<%@ Page Language="C#" MasterPageFile="~/Pages/Client/ClientStepMasterPage.master" AutoEventWireup="true" CodeBehind="ClientStepBottomRemind.aspx.cs" Inherits="Pages_Client_ClientStepBottomRemind" Title="客户提醒" %>
<%@ Register Src="~/Controls/Client/ClientRemindListControl.ascx" TagName="ClientRemindListControl" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc1:ClientRemindListControl ID="ClientRemindListControl1" runat="server" OnRowDataBound="ClientRemindListControl1_RowDataBound" />
</asp:Content>
