<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ClientRateConfig.aspx.cs" Inherits="Pages_System_Basic_ClientRateConfig" Title="客户进度" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>客户进度</h3>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
    OnPageIndexChanging="GridView1_PageIndexChanging" OnSelectedIndexChanging="GridView1_SelectedIndexChanging" OnRowDeleting="GridView1_RowDeleting">
  <SelectedRowStyle BackColor="#FFCC66" />
  <Columns>
    <asp:BoundField DataField="进度名称" HeaderText="进度名称" />
    <asp:BoundField DataField="进度描述" HeaderText="进度描述" />
    <asp:BoundField DataField="序号" HeaderText="序号" />
    <asp:CommandField ShowSelectButton="True" SelectText="选择" />
    <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
  </Columns>
</asp:GridView>
进度名称：<asp:TextBox ID="txtClientRateName" runat="server" />
进度描述：<asp:TextBox ID="txtClientRateContent" runat="server" />
序号：<asp:TextBox ID="txtClientRateNo" runat="server" Width="50" />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" />
</asp:Content>
