<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClientStepMenu.aspx.cs" Inherits="Pages_Client_ClientStepMenu" %>
<% string id = Server.UrlEncode(Request.QueryString["ClientID"]); %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>客户步骤</title></head>
<body>
<a href="ClientStepClientInfo.aspx?ClientID=<%= id %>" target="StepBottom">客户资料</a> |
<a href="ClientStepBottomContact.aspx?ClientID=<%= id %>" target="StepBottom">联系记录</a> |
<a href="ClientStepBottomRemind.aspx?ClientID=<%= id %>" target="StepBottom">客户提醒</a> |
<a href="Default.aspx" target="_parent">返回客户列表</a>
</body>
</html>
