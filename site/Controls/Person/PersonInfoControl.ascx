<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PersonInfoControl.ascx.cs" Inherits="Controls_Person_PersonInfoControl" %>
<table>
<tr><td>登录名：</td><td><asp:TextBox ID="txtEmployeesLoginName" runat="server" /> <asp:Label ID="Lable1" runat="server" ForeColor="Red" />
  <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtEmployeesLoginName" ErrorMessage="登录名不能为空" Display="Dynamic" />
  <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmployeesLoginName" ValidationExpression="\S{2,20}" ErrorMessage="登录名为2到20个字符" Display="Dynamic" /></td></tr>
<tr><td>姓名：</td><td><asp:TextBox ID="txtEmployeesName" runat="server" /></td></tr>
<tr><td>密码：</td><td><asp:TextBox ID="txtEmployeesPWD" runat="server" TextMode="Password" />
  <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtEmployeesPWD" ValidationExpression="\S{6,20}" ErrorMessage="密码为6到20个字符" Display="Dynamic" /></td></tr>
<tr><td>部门：</td><td><asp:DropDownList ID="ddlDepartment" runat="server" /></td></tr>
<tr><td>角色：</td><td><asp:DropDownList ID="ddlRole" runat="server" /></td></tr>
<tr><td>手机：</td><td><asp:TextBox ID="txtMobile" runat="server" /></td></tr>
<tr><td>住宅电话：</td><td><asp:TextBox ID="txtTel" runat="server" /></td></tr>
<tr><td>权限组：</td><td><asp:DropDownList ID="ddlRight" runat="server" /></td></tr>
<tr><td>状态：</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem Value="1">正常</asp:ListItem><asp:ListItem Value="0">停用</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>备注：</td><td><asp:TextBox ID="txtBz" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button ID="Button2" runat="server" Text="保存" OnClick="Button2_Click" />
