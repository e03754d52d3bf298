<%@ Application Codebehind="Global.asax.cs" Inherits="ASPNETCASE1.Global" %>
