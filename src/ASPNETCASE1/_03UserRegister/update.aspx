<%@ Page language="c#" Codebehind="update.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._03UserRegister.update" %>
<html>
	<head><title>修改用户信息</title></head>
	<body>
		<form runat="server">
			<asp:Panel id="Reg" runat="server">
				用户名:<asp:TextBox id="Username" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="valid1" runat="server" ControlToValidate="Username" ErrorMessage="请输入用户名"></asp:RequiredFieldValidator><br>
				密码:<asp:TextBox id="password" runat="server"></asp:TextBox>
				<asp:RegularExpressionValidator id="Valid2" runat="server" ControlToValidate="password" ValidationExpression="\w{6,16}" ErrorMessage="密码为6到16位字母或数字"></asp:RegularExpressionValidator><br>
				<input id="Button1" type="submit" value="登录" runat="server">
			</asp:Panel>
			<asp:Panel id="info" runat="server">
				<asp:DataList id="display" runat="server">
					<ItemTemplate>
						用户名:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"userid")) %>
						<asp:LinkButton runat="server" Text="用户信息"></asp:LinkButton>
						<asp:LinkButton runat="server" Text="修改信息"></asp:LinkButton>
					</ItemTemplate>
					<SelectedItemTemplate>
						用户名:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"userid")) %><br>
						电子邮件:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"email")) %><br>
						联系地址:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"addr")) %><br>
						电话号码:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"phone")) %><br>
						性别:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"sex")) %><br>
						出生日期:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"birth")) %><br>
						<asp:LinkButton runat="server" Text="关闭"></asp:LinkButton>
						<asp:LinkButton runat="server" Text="修改信息"></asp:LinkButton>
					</SelectedItemTemplate>
					<EditItemTemplate>
						用户名:<%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"userid")) %><br>
						新密码:<asp:TextBox id="pwd" runat="server"></asp:TextBox><br>
						确认密码:<asp:TextBox id="repass" runat="server"></asp:TextBox><br>
						电子邮件:<asp:TextBox id="email" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"email") %>'></asp:TextBox><br>
						联系地址:<asp:TextBox id="addr" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"addr") %>'></asp:TextBox><br>
						电话号码:<asp:TextBox id="phone" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"phone") %>'></asp:TextBox><br>
						<asp:LinkButton runat="server" Text="更新"></asp:LinkButton>
						<asp:LinkButton runat="server" Text="取消"></asp:LinkButton>
					</EditItemTemplate>
				</asp:DataList>
			</asp:Panel>
		</form>
	</body>
</html>
