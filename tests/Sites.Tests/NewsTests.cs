/*
 * Publishes articles through manage.aspx under a file name, then reads them on news.aspx,
 * main.aspx and directory.aspx, checking duplicate names, paragraphs, escaping and editing.
 */
namespace Sites.Tests;

public class NewsTests
{
	static async Task<string> Publish(Browser browser, string name, string title, string content)
	{
		await browser.Get("_05News/manage.aspx");
		// TextBox1 carries the file name that later shows up as main.aspx?name=first and as
		// first.xml in the directory listing.
		return await browser.Post("submit", new() { ["TextBox1"] = name, ["TextBox2"] = title, ["TextBox3"] = "王五", ["TextBox4"] = title + "的摘要", ["TextBox5"] = content });
	}

	[Fact]
	public async Task PublishAndReadArticles()
	{
		using var site = new Site("ASPNETCASE1");
		var browser = new Browser(site);
		string answer = await Publish(browser, "first", "第一条新闻", "第一段\r\n第二段<b>");
		Assert.Contains("新闻发布成功!", answer);
		// After a success the form must come back empty, so the title must be gone from the
		// answer.
		Assert.DoesNotContain("第一条新闻", answer);
		Assert.Contains("新闻发布成功!", await Publish(browser, "second", "第二条新闻", "内容"));
		// Reusing the name "first" must be refused, and the refused title must not reach the list.
		Assert.Contains("文件名已经存在，请重新选文件名!", await Publish(browser, "first", "重复的新闻", "内容"));
		string list = await browser.Get("_05News/news.aspx");
		Assert.Contains("<a href=main.aspx?name=first target=main>第一条新闻</a>", list);
		Assert.Contains("<a href=main.aspx?name=second target=main>第二条新闻</a>", list);
		Assert.DoesNotContain("重复的新闻", list);
		string article = await browser.Get("_05News/main.aspx?name=first");
		Assert.Contains("<h1 align=center>第一条新闻</H1>", article);
		Assert.Contains("第一条新闻的摘要</H2>", article);
		Assert.Contains("作者: 王五", article);
		// Each CRLF-separated line of the content must become its own paragraph.
		Assert.Contains("<p>第一段</p><p>第二段", article);
	}

	[Fact]
	public async Task EditAnArticle()
	{
		using var site = new Site("ASPNETCASE1");
		var browser = new Browser(site);
		await Publish(browser, "first", "第一条新闻", "第一段\r\n第二段");
		await Publish(browser, "second", "第二条新闻", "内容");
		string files = await browser.Get("_05News/directory.aspx");
		Assert.Contains("<td>second.xml</td>", files);
		Assert.DoesNotContain("contents.xml", files);
		// The listing order of first.xml and second.xml is not fixed, so the index of the 修改 link
		// is chosen by which file comes first.
		string form = await browser.Post("修改", nth: files.IndexOf("first.xml") < files.IndexOf("second.xml") ? 0 : 1);
		Assert.Contains("第一段\r\n第二段</textarea>", form);
		// An empty title must be refused; a fresh Browser, sharing no cookies, then confirms that
		// the stored title is unchanged.
		Assert.DoesNotContain("修改成功!", await browser.Post("submit", new() { ["title"] = "" }));
		Assert.Contains("<h1 align=center>第一条新闻</H1>", await new Browser(site).Get("_05News/main.aspx?name=first"));
		Assert.Contains("修改成功!", await browser.Post("submit", new() { ["title"] = "<b>新标题</b>", ["cont"] = "新的一段\r\n另一段" }));
		string article = await browser.Get("_05News/main.aspx?name=first");
		// Tags typed into the new title must come back escaped in the heading.
		Assert.Contains("<h1 align=center>&lt;b&gt;新标题&lt;/b&gt;</H1>", article);
		Assert.Contains("<p>新的一段</p><p>另一段</p>", article);
	}
}
