<%@ Page language="c#" Codebehind="default.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._01Ad._default" %>
<html>
	<head><title>广告和日历</title></head>
	<body>
		<form runat="server">
			<asp:AdRotator id="adrot1" runat="server" AdvertisementFile="ad.xml" Width="468" Height="60"></asp:AdRotator>
			<asp:Calendar id="Calendar1" runat="server"></asp:Calendar>
		</form>
	</body>
</html>
