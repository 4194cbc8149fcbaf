<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddressBook_.aspx.cs" Inherits="Pages_Company_AddressBook_" %>
<%@ Register Src="~/Controls/Company/EmployeesListControl.ascx" TagName="EmployeesListControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>通讯录</title></head>
<body>
<form id="form1" runat="server">
<h3>通讯录</h3>
<uc1:EmployeesListControl ID="EmployeesList1" runat="server" />
</form>
</body>
</html>
