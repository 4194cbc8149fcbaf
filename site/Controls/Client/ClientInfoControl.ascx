<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ClientInfoControl.ascx.cs" Inherits="CRM.Common.Control.ClientInfoControl" %>
<table>
<tr><td>客户名称：</td><td><asp:TextBox ID="txtClientName" runat="server" /></td><td>业务员：</td><td><asp:DropDownList ID="ddlSales" runat="server" /></td></tr>
<tr><td>客户电话：</td><td><asp:TextBox ID="txtClientTel" runat="server" /></td><td>客户传真：</td><td><asp:TextBox ID="txtClientSax" runat="server" /></td></tr>
<tr><td>主联系人：</td><td><asp:TextBox ID="txtContacter" runat="server" /></td><td>联系手机：</td><td><asp:TextBox ID="txtContactMobile" runat="server" /></td></tr>
<tr><td>部门：</td><td><asp:TextBox ID="txtContactDepartment" runat="server" /></td><td>职务：</td><td><asp:TextBox ID="txtContactRole" runat="server" /></td></tr>
<tr><td>客户阶段：</td><td><asp:DropDownList ID="ddlClientPhase" runat="server" /></td><td>客户类型：</td><td><asp:DropDownList ID="ddlClientType" runat="server" /></td></tr>
<tr><td>客户状态：</td><td><asp:DropDownList ID="ddlClientStatus" runat="server" /></td><td>客户级别：</td><td><asp:DropDownList ID="ddlClientRank" runat="server" /></td></tr>
<tr><td>省份：</td><td><asp:DropDownList ID="ddlProvince" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlProvince_SelectedIndexChanged" /></td>
    <td>地区：</td><td><asp:DropDownList ID="ddlCity" runat="server" /></td></tr>
<tr><td>详细地址：</td><td><asp:TextBox ID="txtAddr" runat="server" /></td><td>电子邮箱：</td><td><asp:TextBox ID="txtClientEmail" runat="server" /></td></tr>
<tr><td>备注：</td><td colspan="3"><asp:TextBox ID="txtBz" runat="server" TextMode="MultiLine" Columns="50" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Pages/Client/Default.aspx">返回客户列表</asp:HyperLink>
