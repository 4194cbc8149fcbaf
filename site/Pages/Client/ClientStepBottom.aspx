<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClientStepBottom.aspx.cs" Inherits="Pages_Client_ClientStepBottom" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>客户步骤</title></head>
<body><p>请在上方选择要查看的客户资料、联系记录或提醒。</p></body>
</html>
