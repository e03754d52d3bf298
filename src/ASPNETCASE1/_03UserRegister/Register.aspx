<%@ Page language="c#" Codebehind="Register.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._03UserRegister.Register" %>
<html>
	<head><title>用户注册</title></head>
	<body>
		<form runat="server">
			<asp:Panel id="step1" runat="server">
				用户名:<asp:TextBox id="username" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="valid1" runat="server" ControlToValidate="username" ErrorMessage="请输入用户名"></asp:RequiredFieldValidator><br>
				密码:<asp:TextBox id="password" runat="server"></asp:TextBox>
				<asp:RegularExpressionValidator id="Valid2" runat="server" ControlToValidate="password" ValidationExpression="\w{6,16}" ErrorMessage="密码为6到16位字母或数字"></asp:RegularExpressionValidator><br>
				确认密码:<asp:TextBox id="repass" runat="server"></asp:TextBox>
				<asp:RegularExpressionValidator id="Valid3" runat="server" ControlToValidate="repass" ValidationExpression="\w{6,16}" ErrorMessage="密码为6到16位字母或数字"></asp:RegularExpressionValidator><br>
				<input id="Button1" type="submit" value="下一步" runat="server">
			</asp:Panel>
			<asp:Panel id="step2" runat="server">
				电子邮件:<asp:TextBox id="Email" runat="server"></asp:TextBox>
				<asp:RegularExpressionValidator id="Regular1" runat="server" ControlToValidate="Email" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="电子邮件格式不正确"></asp:RegularExpressionValidator><br>
				联系地址:<asp:TextBox id="addr" runat="server"></asp:TextBox>
				<asp:RegularExpressionValidator id="Regular3" runat="server" ControlToValidate="addr" ValidationExpression=".{1,50}" ErrorMessage="地址不能超过50个字"></asp:RegularExpressionValidator><br>
				电话号码:<asp:TextBox id="phone" runat="server"></asp:TextBox>
				<asp:RegularExpressionValidator id="Regular2" runat="server" ControlToValidate="phone" ValidationExpression="(\d{3,4}-)?\d{7,8}" ErrorMessage="电话号码格式不正确"></asp:RegularExpressionValidator><br>
				性别:<asp:RadioButtonList id="sex" runat="server" RepeatDirection="Horizontal">
					<asp:ListItem Selected="True">男</asp:ListItem>
					<asp:ListItem>女</asp:ListItem>
				</asp:RadioButtonList>
				出生日期:<asp:TextBox id="Birth" runat="server"></asp:TextBox>
				<asp:CompareValidator id="compare1" runat="server" ControlToValidate="Birth" Operator="LessThan" Type="Date" ErrorMessage="出生日期应早于今天"></asp:CompareValidator><br>
				<input id="Button2" type="submit" value="下一步" runat="server">
			</asp:Panel>
			<asp:Panel id="step3" runat="server">
				<span id="span1" runat="server"></span>
				<input id="Button3" type="submit" value="确认注册" runat="server">
			</asp:Panel>
		</form>
	</body>
</html>
