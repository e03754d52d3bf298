<%@ Page language="c#" Codebehind="news.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._05News.news" %>
