<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ClientListControl.ascx.cs" Inherits="CRM.Common.Control.ClientListControl" %>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" EmptyDataText="没有客户"
    OnSelectedIndexChanged="GridView1_SelectedIndexChanged">
  <SelectedRowStyle BackColor="#FFCC66" />
  <Columns>
    <asp:TemplateField HeaderText="客户名称">
      <ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Select" Text='<%# Eval("客户名称") %>' /></ItemTemplate>
    </asp:TemplateField>
    <asp:TemplateField HeaderText="选择">
      <ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="主联系人" HeaderText="主联系人" />
    <asp:BoundField DataField="联系手机" HeaderText="联系手机" />
    <asp:BoundField DataField="客户电话" HeaderText="客户电话" />
    <asp:BoundField DataField="业务员" HeaderText="业务员" />
    <asp:HyperLinkField Text="步骤" DataNavigateUrlFields="id" DataNavigateUrlFormatString="~/Pages/Client/ClientStep.aspx?ClientID={0}" />
  </Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="删除" OnClick="Button2_Click" />
