<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MasterLeft.ascx.cs" Inherits="Controls_MasterLeft" %>
<asp:TreeView ID="TreeView1" runat="server" ExpandDepth="1" ShowLines="true" />
