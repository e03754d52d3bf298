<%@ Page language="c#" Codebehind="main.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._05News.main" %>
