<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChangePwd.aspx.cs" Inherits="Pages_Person_ChangePwd" %>
<%@ Register Src="~/Controls/Person/PersonInfoControl.ascx" TagName="PersonInfoControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>个人资料</title></head>
<body>
<form id="form1" runat="server">
<h3>个人资料</h3>
<uc1:PersonInfoControl ID="PersonInfo1" runat="server" />
</form>
</body>
</html>
