<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClientStep.aspx.cs" Inherits="Pages_Client_ClientStep" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>客户步骤</title></head>
<frameset rows="40,*">
  <frame src="ClientStepMenu.aspx?ClientID=<%= Server.UrlEncode(Request.QueryString["ClientID"]) %>" name="StepMenu" scrolling="no" />
  <frame src="ClientStepBottom.aspx?ClientID=<%= Server.UrlEncode(Request.QueryString["ClientID"]) %>" name="StepBottom" />
</frameset>
</html>
