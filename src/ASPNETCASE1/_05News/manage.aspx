<%@ Page language="c#" Codebehind="manage.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._05News.manage" ValidateRequest="false" %>
<html>
	<head><title>发布新闻</title></head>
	<body>
		<form runat="server">
			文件名:<asp:TextBox id="TextBox1" runat="server"></asp:TextBox>
			<asp:RequiredFieldValidator id="valid1" runat="server" ControlToValidate="TextBox1" ErrorMessage="请输入文件名"></asp:RequiredFieldValidator><br>
			标题:<asp:TextBox id="TextBox2" runat="server"></asp:TextBox>
			<asp:RequiredFieldValidator id="valid2" runat="server" ControlToValidate="TextBox2" ErrorMessage="请输入标题"></asp:RequiredFieldValidator><br>
			作者:<asp:TextBox id="TextBox3" runat="server"></asp:TextBox>
			<asp:RequiredFieldValidator id="valid3" runat="server" ControlToValidate="TextBox3" ErrorMessage="请输入作者"></asp:RequiredFieldValidator><br>
			摘要:<asp:TextBox id="TextBox4" runat="server"></asp:TextBox><br>
			内容:<asp:TextBox id="TextBox5" runat="server" TextMode="MultiLine" Rows="10" Columns="50"></asp:TextBox><br>
			<asp:Button id="submit" runat="server" Text="发布"></asp:Button>
		</form>
	</body>
</html>
