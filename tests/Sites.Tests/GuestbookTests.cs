/*
 * Signs the XMLliuyan guestbook twice and checks that both entries appear in order on
 * XMLview.aspx.
 */
namespace Sites.Tests;

public class GuestbookTests
{
	[Fact]
	public async Task SignAndViewTheGuestbook()
	{
		using var site = new Site("XMLliuyan");
		var browser = new Browser(site);
		Assert.Contains("<table", await browser.Get("XMLview.aspx"));
		foreach (string name in new[] { "张三", "李四" })
		{
			// The form is reloaded on each pass because Post takes its fields from the current
			// Page and posts back to Url.
			await browser.Get("WebForm1.aspx");
			await browser.Post("btnSubmit", new() { ["tbName"] = name, ["tbCity"] = name + "的城市", ["tbEmail"] = "guest@example.com", ["tbComments"] = name + "的留言" });
		}
		Assert.EndsWith("/XMLview.aspx", browser.Url!.AbsolutePath);
		Assert.Matches(@"<td>张三</td><td>张三的城市</td><td>guest@example.com</td><td>张三的留言</td><td>[\d/]+ [\d:]+</td>[\s\S]*<td>李四</td>", browser.Page);
	}
}
