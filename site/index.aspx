<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>客户关系管理系统</title></head>
<frameset rows="50,*">
  <frame src="Head.aspx" name="Head" scrolling="no" />
  <frameset cols="200,*">
    <frame src="Left.aspx" name="Left" />
    <frame src="Blank.aspx" name="Right" />
  </frameset>
</frameset>
</html>
