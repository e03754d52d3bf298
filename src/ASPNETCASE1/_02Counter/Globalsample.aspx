<%@ Page language="c#" Codebehind="Globalsample.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._02Counter.Globalsample" %>
<html>
	<head><title>访客计数器</title></head>
	<body>
		<asp:Panel id="MyPanel" runat="server"></asp:Panel>
	</body>
</html>
