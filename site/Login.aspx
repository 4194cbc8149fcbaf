<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>客户关系管理系统 - 登录</title></head>
<body>
<form id="form1" runat="server">
用户名：<asp:TextBox ID="txtName" runat="server" />
密码：<asp:TextBox ID="txtPWD" runat="server" TextMode="Password" />
<asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" />
</form>
</body>
</html>
