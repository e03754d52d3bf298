<%@ Page language="c#" Codebehind="dbview.aspx.cs" AutoEventWireup="false" Inherits="ASPNETCASE1._04Memo.dbview" %>
<html>
	<head><title>查看留言</title></head>
	<body>
		<form runat="server">
			<asp:DataList id="MyDataList" runat="server">
				<ItemTemplate>
					<%# DataBinder.Eval(Container.DataItem,"id") %>. <%# DataBinder.Eval(Container.DataItem,"username") %> <%# DataBinder.Eval(Container.DataItem,"senddate") %>
					<asp:LinkButton runat="server" Text="查看留言"></asp:LinkButton>
				</ItemTemplate>
				<SelectedItemTemplate>
					<%# DataBinder.Eval(Container.DataItem,"id") %>. <%# DataBinder.Eval(Container.DataItem,"username") %> <%# DataBinder.Eval(Container.DataItem,"senddate") %><br>
					电子邮件:<%# DataBinder.Eval(Container.DataItem,"email") %><br>
					<%# DataBinder.Eval(Container.DataItem,"content") %><br>
					<asp:LinkButton runat="server" Text="关闭留言"></asp:LinkButton>
				</SelectedItemTemplate>
			</asp:DataList>
			<input id="count" type="hidden" runat="server">
			<input id="down" type="submit" value="上一页" runat="server">
			<input id="up" type="submit" value="下一页" runat="server">
		</form>
	</body>
</html>
