<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ValidatorRegister.aspx.cs" Inherits="ValidatorRegister" %>
