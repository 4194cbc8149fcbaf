<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="EmployeesRightConfig.aspx.cs" Inherits="Pages_System_Employees_EmployeesRightConfig" Title="权限组配置" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<script type="text/javascript">
// 勾选树中的复选框时回发，保存勾选结果
function postBackCheckBox() {
    var o = window.event ? window.event.srcElement : null;
    if (o && o.tagName == "INPUT" && o.type == "checkbox") { __doPostBack("", ""); }
}
</script>
<h3>权限组配置</h3>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" AllowPaging="True" PageSize="10"
    OnPageIndexChanging="GridView1_PageIndexChanging" OnSelectedIndexChanging="GridView1_SelectedIndexChanging" OnRowDeleting="GridView1_RowDeleting">
  <SelectedRowStyle BackColor="#FFCC66" />
  <Columns>
    <asp:BoundField DataField="权限组名称" HeaderText="权限组名称" />
    <asp:BoundField DataField="序号" HeaderText="序号" />
    <asp:CommandField ShowSelectButton="True" SelectText="选择" />
    <asp:CommandField ShowDeleteButton="True" DeleteText="删除" />
  </Columns>
</asp:GridView>
权限组名称：<asp:TextBox ID="txtEmployeesRightName" runat="server" />
序号：<asp:TextBox ID="txtEmployeesRightNo" runat="server" Width="50" />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" />
<table><tr>
<td valign="top"><b>菜单及页面操作</b>
<asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All" ExpandDepth="1" OnTreeNodeCheckChanged="TreeView1_TreeNodeCheckChanged" /></td>
<td valign="top"><b>数据权限</b>
<asp:RadioButtonList ID="rblDepartmentRight" runat="server" AutoPostBack="True" OnSelectedIndexChanged="RadioButtonList_TextChanged">
  <asp:ListItem Value="-1">全部</asp:ListItem>
  <asp:ListItem Value="0">本人</asp:ListItem>
  <asp:ListItem Value="1">指定部门/员工</asp:ListItem>
</asp:RadioButtonList>
<asp:Panel ID="Panel1" runat="server" Visible="False">
<asp:TreeView ID="TreeView2" runat="server" ShowCheckBoxes="All" ExpandDepth="2" OnTreeNodeCheckChanged="TreeView2_TreeNodeCheckChanged" />
</asp:Panel></td>
</tr></table>
</asp:Content>
