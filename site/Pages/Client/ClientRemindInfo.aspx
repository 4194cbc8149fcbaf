<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ClientRemindInfo.aspx.cs" Inherits="Pages_Client_ClientRemindInfo" Title="客户提醒" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>客户提醒</h3>
<table>
<tr><td>客户：</td><td><asp:TextBox ID="txtClientName" runat="server" ReadOnly="True" /></td></tr>
<tr><td>业务员：</td><td><asp:DropDownList ID="ddlSales" runat="server" /></td></tr>
<tr><td>提醒内容：</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Columns="50" /></td></tr>
<tr><td>提醒日期：</td><td><asp:TextBox ID="txtDateTime1" runat="server" /></td></tr>
<tr><td>是否完成：</td><td><asp:RadioButtonList ID="rblIsEnd" runat="server" RepeatDirection="Horizontal" AutoPostBack="True" OnSelectedIndexChanged="rblIsEnd_TextChanged">
  <asp:ListItem Value="0" Selected="True">未完成</asp:ListItem><asp:ListItem Value="1">已完成</asp:ListItem></asp:RadioButtonList>
  <asp:Panel ID="Panel1" runat="server">完成日期：<asp:TextBox ID="txtDateTime2" runat="server" /></asp:Panel></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" />
<asp:Label ID="Label1" runat="server" ForeColor="Red" />
<asp:HyperLink ID="HyperLink1" runat="server">返回客户提醒</asp:HyperLink>
</asp:Content>
