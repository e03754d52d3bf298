<%@ Page language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="XMLliuyan.WebForm1" %>
<html>
	<head><title>留言板</title></head>
	<body>
		<form runat="server">
			<asp:Label id="Label1" runat="server" Text="签写留言"></asp:Label><br>
			<asp:Label id="Label2" runat="server" Text="姓名:"></asp:Label>
			<asp:TextBox id="tbName" runat="server"></asp:TextBox>
			<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tbName" ErrorMessage="请输入姓名"></asp:RequiredFieldValidator><br>
			<asp:Label id="Label3" runat="server" Text="城市:"></asp:Label>
			<asp:TextBox id="tbCity" runat="server"></asp:TextBox><br>
			<asp:Label id="Label4" runat="server" Text="电子邮件:"></asp:Label>
			<asp:TextBox id="tbEmail" runat="server"></asp:TextBox>
			<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="tbEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="电子邮件格式不正确"></asp:RegularExpressionValidator><br>
			<asp:Label id="Label5" runat="server" Text="留言:"></asp:Label>
			<asp:TextBox id="tbComments" runat="server" TextMode="MultiLine" Rows="5" Columns="40"></asp:TextBox>
			<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="tbComments" ErrorMessage="请输入留言"></asp:RequiredFieldValidator><br>
			<asp:Button id="btnSubmit" runat="server" Text="提交"></asp:Button>
		</form>
	</body>
</html>
