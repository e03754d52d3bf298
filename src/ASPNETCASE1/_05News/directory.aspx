<%@ Page language="c#" Codebehind="directory.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._05News.directory" ValidateRequest="false" %>
<html>
	<head><title>修改新闻</title></head>
	<body>
		<form runat="server">
			<asp:DataGrid id="dg" runat="server">
				<Columns>
					<asp:ButtonColumn CommandName="update" Text="修改"></asp:ButtonColumn>
				</Columns>
			</asp:DataGrid>
			<asp:Panel id="dis" runat="server" Visible="false">
				文件:<asp:TextBox id="fname" runat="server"></asp:TextBox><br>
				标题:<asp:TextBox id="title" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="valid2" runat="server" ControlToValidate="title" ErrorMessage="请输入标题"></asp:RequiredFieldValidator><br>
				作者:<asp:TextBox id="author" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="valid3" runat="server" ControlToValidate="author" ErrorMessage="请输入作者"></asp:RequiredFieldValidator><br>
				摘要:<asp:TextBox id="abs" runat="server"></asp:TextBox><br>
				内容:<asp:TextBox id="cont" runat="server" TextMode="MultiLine" Rows="10" Columns="50"></asp:TextBox><br>
				<asp:Button id="submit" runat="server" Text="保存"></asp:Button>
			</asp:Panel>
		</form>
	</body>
</html>
