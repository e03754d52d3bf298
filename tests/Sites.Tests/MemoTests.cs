/*
 * Posts messages through Dbpost.aspx and reads them back on dbview.aspx, checking the thanks text,
 * the cleared form, the refused address, and paging ten entries at a time.
 */
using System.Text.RegularExpressions;

namespace Sites.Tests;

public class MemoTests
{
	static async Task<string> Post(Browser browser, string name, string email, string content)
	{
		await browser.Get("_04Memo/Dbpost.aspx");
		return await browser.Post("Button1", new() { ["username"] = name, ["email"] = email, ["content"] = content });
	}

	/// <summary>
	/// Collects each number written as "n. " on a page, joined by commas; a page listing entries 11
	/// and 12 gives "11,12".
	/// </summary>
	static string Ids(string page) => string.Join(",", Regex.Matches(page, @"(\d+)\. ").Select(m => m.Groups[1].Value));

	[Fact]
	public async Task PostAMessage()
	{
		using var site = new Site("ASPNETCASE1");
		var browser = new Browser(site);
		string answer = await Post(browser, "张三", "zhang@example.com", "第一行\r\n第二行");
		Assert.Contains("谢谢您的留言", answer);
		Assert.Contains("value=\"\"", Regex.Match(answer, "<input [^>]*name=\"username\"[^>]*>").Value);
		Assert.DoesNotContain("第一行", answer);
		// A malformed email must be refused, so the list afterwards holds only entry 1.
		Assert.DoesNotContain("谢谢您的留言", await Post(browser, "李四", "not an address", "你好"));
		Assert.Equal("1", Ids(await browser.Get("_04Memo/dbview.aspx")));
	}

	[Fact]
	public async Task ViewMessagesTenAPage()
	{
		using var site = new Site("ASPNETCASE1");
		var browser = new Browser(site);
		for (int i = 1; i <= 12; i++)
			await Post(browser, "访客" + i, $"guest{i}@example.com", $"留言{i}\r\n第二行");
		Assert.Equal("1,2,3,4,5,6,7,8,9,10", Ids(await browser.Get("_04Memo/dbview.aspx")));
		// nth: 1 picks the second "查看留言" link, the one for entry 2, whose line break must come
		// back as <BR>.
		Assert.Contains("留言2<BR>第二行", await browser.Post("查看留言", nth: 1));
		Assert.DoesNotContain("留言2", await browser.Post("关闭留言"));
		// Twelve entries give a second page holding 11 and 12; "down" must return to the first
		// ten.
		Assert.Equal("11,12", Ids(await browser.Post("up")));
		Assert.Equal("1,2,3,4,5,6,7,8,9,10", Ids(await browser.Post("down")));
	}
}
