/*
 * Registers users through the three postback steps of Register.aspx and updates one of them
 * through update.aspx, each test on a fresh copy of the site. The checks cover mismatched
 * passwords, a taken name, escaping of the address, user.mdb left unopened afterwards, and a
 * changed password that must work for a new browser.
 */
namespace Sites.Tests;

public class UserTests
{
	// The three steps of Register.aspx, from the page that the browser shows.
	static async Task<string> Register(Browser browser, string name, string password)
	{
		// The browser must already show the first step of Register.aspx, because Post takes its
		// fields from the current Page.
		await browser.Post("Button1", new() { ["username"] = name, ["password"] = password, ["repass"] = password });
		string confirm = await browser.Post("Button2", new() { ["Email"] = name + "@example.com", ["addr"] = "北京路1号<2号楼>", ["phone"] = "010-12345678", ["sex"] = "女", ["Birth"] = "1/2/1990" });
		// The angle brackets in the address must come back as &lt; and &gt; on the confirmation
		// step.
		Assert.Contains($"用户姓名:{name}<Br>用户密码:{password}<Br>电子邮件:{name}@example.com<Br>联系地址:北京路1号&lt;2号楼&gt;<Br>电话号码:010-12345678<Br>性    别:女<Br>出生日期:1/2/1990", confirm);
		return await browser.Post("Button3");
	}

	[Fact]
	public async Task RegisterInThreeSteps()
	{
		using var site = new Site("ASPNETCASE1");
		var browser = new Browser(site);
		await browser.Get("_03UserRegister/Register.aspx");
		// After the mismatch the page must stay on step one, so that the Register call below can
		// post Button1 from it.
		Assert.Contains("两次密码不相同,请重新输入!", await browser.Post("Button1", new() { ["username"] = "lily", ["password"] = "secret1", ["repass"] = "secret2" }));
		Assert.Contains("恭喜,您已经注册成功!", await Register(browser, "lily", "secret1"));
		// The page is reloaded because after a registration the browser shows the success text,
		// not the form.
		await browser.Get("_03UserRegister/Register.aspx");
		Assert.Contains("该用户名已经存在,请重新输入!", await browser.Post("Button1", new() { ["username"] = "lily", ["password"] = "secret1", ["repass"] = "secret1" }));
		Assert.Contains("恭喜,您已经注册成功!", await Register(browser, "lucy", "secret2"));
		// OpenHandles counts the descriptors under /proc that point at the copy's user.mdb; zero
		// means no process still holds the file after the requests.
		Assert.Equal(0, site.OpenHandles("_03UserRegister/user.mdb"));
	}

	[Fact]
	public async Task UpdateARegisteredUser()
	{
		using var site = new Site("ASPNETCASE1");
		var browser = new Browser(site);
		await browser.Get("_03UserRegister/Register.aspx");
		await Register(browser, "lily", "secret1");
		await browser.Get("_03UserRegister/update.aspx");
		Assert.Contains("输入有误，请检查用户名和密码!", await browser.Post("Button1", new() { ["Username"] = "lily", ["password"] = "secret2" }));
		Assert.Contains("用户名:lily", await browser.Post("Button1", new() { ["Username"] = "lily", ["password"] = "secret1" }));
		string details = await browser.Post("用户信息");
		Assert.Contains("联系地址:北京路1号&lt;2号楼&gt;<br>", details);
		Assert.Contains("电话号码:010-12345678", details);
		Assert.DoesNotContain("电话号码:", await browser.Post("关闭"));
		await browser.Post("修改信息");
		// The fields of the display control's first item are posted under the full names that the
		// form renders.
		Assert.Contains("请重新输入密码!", await browser.Post("更新", new() { ["display$ctl00$pwd"] = "newpass", ["display$ctl00$repass"] = "other1" }));
		string updated = await browser.Post("更新", new() { ["display$ctl00$pwd"] = "newpass", ["display$ctl00$repass"] = "newpass", ["display$ctl00$email"] = "lily@example.org" });
		Assert.Contains("更新成功!", updated);
		Assert.Contains("电子邮件:lily@example.org", updated);
		// A new Browser, without the old cookies, logs in with the new password, which shows the
		// password was stored.
		var again = new Browser(site);
		await again.Get("_03UserRegister/update.aspx");
		Assert.Contains("用户名:lily", await again.Post("Button1", new() { ["Username"] = "lily", ["password"] = "newpass" }));
	}
}
