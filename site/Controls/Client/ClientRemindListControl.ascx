<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ClientRemindListControl.ascx.cs" Inherits="CRM.Common.Control.ClientRemindListControl" %>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10" EmptyDataText="没有提醒"
    OnRowCommand="GridView1_RowCommand" OnPageIndexChanging="GridView1_PageIndexChanging">
  <Columns>
    <asp:TemplateField HeaderText="提醒内容">
      <ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName="Open" CommandArgument='<%# Eval("id") %>' Text='<%# Eval("提醒内容") %>' /></ItemTemplate>
    </asp:TemplateField>
    <asp:TemplateField HeaderText="选择">
      <ItemTemplate><asp:CheckBox ID="CheckBox2" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="提醒日期" HeaderText="提醒日期" />
    <asp:BoundField DataField="业务员" HeaderText="业务员" />
    <asp:BoundField DataField="是否完成" HeaderText="是否完成" />
  </Columns>
</asp:GridView>
<asp:Panel ID="Panel1" runat="server">
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="删除" OnClick="Button2_Click" />
</asp:Panel>
