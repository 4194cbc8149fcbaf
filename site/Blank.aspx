<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Blank.aspx.cs" Inherits="Blank" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>欢迎</title></head>
<body><p>欢迎使用客户关系管理系统，请从左侧菜单选择功能。</p></body>
</html>
