<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" CodeBehind="ClientContactInfo.aspx.cs" Inherits="Pages_Client_ClientContactInfo" Title="联系记录" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h3>联系记录</h3>
<table>
<tr><td>客户：</td><td><asp:TextBox ID="txtClientName" runat="server" ReadOnly="True" /></td></tr>
<tr><td>业务员：</td><td><asp:DropDownList ID="ddlSales" runat="server" /></td></tr>
<tr><td>联系类型：</td><td><asp:DropDownList ID="ddlFeedbackType" runat="server" /></td></tr>
<tr><td>联系方式：</td><td><asp:RadioButtonList ID="rblContactType" runat="server" RepeatDirection="Horizontal">
  <asp:ListItem Value="1" Selected="True">电话</asp:ListItem><asp:ListItem Value="2">上门</asp:ListItem><asp:ListItem Value="3">邮件</asp:ListItem><asp:ListItem Value="4">其他</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>主题：</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
<tr><td>内容描述：</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Columns="50" /></td></tr>
<tr><td>需求意向：</td><td><asp:TextBox ID="txtDemand" runat="server" /></td></tr>
<tr><td>进度：</td><td><asp:RadioButtonList ID="rblClientRate" runat="server" /></td></tr>
<tr><td>重要程度：</td><td><asp:RadioButtonList ID="rblImportantance" runat="server" RepeatDirection="Horizontal">
  <asp:ListItem Value="1" Selected="True">一般</asp:ListItem><asp:ListItem Value="2">重要</asp:ListItem><asp:ListItem Value="3">非常重要</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>添加日期：</td><td><asp:TextBox ID="txtDateTime1" runat="server" /></td></tr>
<tr><td>是否完成：</td><td><asp:RadioButtonList ID="rblIsEnd" runat="server" RepeatDirection="Horizontal" AutoPostBack="True" OnSelectedIndexChanged="rblIsEnd_TextChanged">
  <asp:ListItem Value="0" Selected="True">未完成</asp:ListItem><asp:ListItem Value="1">已完成</asp:ListItem></asp:RadioButtonList>
  <asp:Panel ID="Panel1" runat="server">完成日期：<asp:TextBox ID="txtDateTime2" runat="server" /></asp:Panel></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="修改" OnClick="Button2_Click" />
<asp:Label ID="Label1" runat="server" ForeColor="Red" />
<asp:HyperLink ID="HyperLink1" runat="server">返回联系记录</asp:HyperLink>
</asp:Content>
