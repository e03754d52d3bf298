<%@ Page language="c#" Codebehind="Dbpost.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._04Memo.Dbpost" %>
<html>
	<head><title>留言</title></head>
	<body>
		<form runat="server">
			姓名:<input id="username" type="text" runat="server">
			<asp:RegularExpressionValidator id="valid1" runat="server" ControlToValidate="username" ValidationExpression=".{1,20}" ErrorMessage="姓名不能超过20个字"></asp:RegularExpressionValidator><br>
			电子邮件:<input id="email" type="text" runat="server">
			<asp:RegularExpressionValidator id="valid2" runat="server" ControlToValidate="email" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="电子邮件格式不正确"></asp:RegularExpressionValidator><br>
			留言内容:<textarea id="content" rows="5" cols="40" runat="server"></textarea>
			<asp:RegularExpressionValidator id="valid3" runat="server" ControlToValidate="content" ValidationExpression="[\s\S]{1,500}" ErrorMessage="留言不能超过500个字"></asp:RegularExpressionValidator><br>
			<input id="Button1" type="submit" value="提交" runat="server">
		</form>
	</body>
</html>
