<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ClientContactListControl.ascx.cs" Inherits="CRM.Common.Control.ClientContactListControl" %>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" EmptyDataText="没有联系记录"
    OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
  <Columns>
    <asp:TemplateField HeaderText="主题">
      <ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Open" CommandArgument='<%# Eval("id") %>' Text='<%# Eval("主题") %>' /></ItemTemplate>
    </asp:TemplateField>
    <asp:TemplateField HeaderText="选择">
      <ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="联系类型" HeaderText="联系类型" />
    <asp:BoundField DataField="添加日期" HeaderText="添加日期" />
    <asp:BoundField DataField="业务员" HeaderText="业务员" />
    <asp:BoundField DataField="是否完成" HeaderText="是否完成" />
  </Columns>
</asp:GridView>
<asp:Panel ID="Panel1" runat="server">
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="删除" OnClick="Button2_Click" />
</asp:Panel>
