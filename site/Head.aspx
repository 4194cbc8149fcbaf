<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Head.aspx.cs" Inherits="Head" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>客户关系管理系统</title></head>
<body><h2>客户关系管理系统</h2></body>
</html>
