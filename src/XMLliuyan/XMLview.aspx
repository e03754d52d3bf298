<%@ Page language="c#" Codebehind="View.aspx.cs" AutoEventWireup="false" Inherits="XMLliuyan.View" %>
<html>
	<head><title>查看留言</title></head>
	<body>
		<form runat="server">
			<asp:Label id="Label1" runat="server" Text="所有留言"></asp:Label>
			<asp:DataGrid id="dgShow" runat="server"></asp:DataGrid>
		</form>
	</body>
</html>
