<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>客户关系管理系统 - 登录</title></head>
<body>
<form id="form1" runat="server">
<h2>客户关系管理系统</h2>
<table>
<tr><td>用户名：</td><td><asp:TextBox ID="txtUsername" runat="server" /></td></tr>
<tr><td>密　码：</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
<tr><td>验证码：</td><td><asp:TextBox ID="txtValidator" runat="server" Width="60" /> <img src="Validator.aspx" alt="验证码" />
<asp:HyperLink ID="HyperLink1" runat="server">看不清，换一张</asp:HyperLink></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" /></td></tr>
</table>
<asp:Panel ID="Panel1" runat="server">正在进入系统……</asp:Panel>
</form>
</body>
</html>
