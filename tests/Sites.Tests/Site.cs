using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Sites.Tests;

// A copy of a site in a temporary folder, served by the README's start command on a free loopback port.
public sealed class Site : IDisposable
{
	readonly Process server;
	readonly string folder = Directory.CreateTempSubdirectory("site").FullName;
	public readonly Uri Address;

	public Site(string name)
	{
		string root = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "serve")))
			root = Path.GetDirectoryName(root)!;
		string source = Path.Combine(root, "src", name);
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string copy = Path.Combine(folder, Path.GetRelativePath(source, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy)!);
			File.Copy(file, copy);
		}
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		Address = new Uri($"http://127.0.0.1:{port}/");
		server = Process.Start(new ProcessStartInfo("bash", [Path.Combine(root, "serve"), folder, port.ToString()]))!;
		using var http = new HttpClient();
		for (var started = Stopwatch.StartNew(); started.Elapsed.TotalSeconds < 60; Thread.Sleep(200))
		{
			try
			{
				if ((int)http.GetAsync(Address).Result.StatusCode < 500)
					return;
			}
			catch (AggregateException)
			{
			}
		}
		throw new TimeoutException("the site did not start: " + name);
	}

	// How many handles the processes of this machine hold open on one of the site's files.
	public int OpenHandles(string file)
	{
		string path = Path.Combine(folder, file);
		int count = 0;
		foreach (string process in Directory.GetDirectories("/proc"))
			try
			{
				count += Directory.GetFiles(process + "/fd").Count(fd => new FileInfo(fd).LinkTarget == path);
			}
			catch (Exception)
			{
			}
		return count;
	}

	public void Dispose()
	{
		Process.Start("kill", server.Id.ToString()).WaitForExit();
		server.WaitForExit();
		Directory.Delete(folder, true);
	}
}

// Drives a site's pages as a browser does: keeps the cookies, posts a form back with its fields and the control that was clicked.
public sealed class Browser(Site site)
{
	readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = site.Address };
	public Uri? Url;
	public string Page = "";

	public async Task<string> Get(string path)
	{
		var response = await http.GetAsync(path);
		Url = response.RequestMessage!.RequestUri;
		return Page = await response.Content.ReadAsStringAsync();
	}

	// clicked: the name of a submit button, or the text of a postback link (the nth one of that text).
	public async Task<string> Post(string clicked, Dictionary<string, string>? fields = null, int nth = 0)
	{
		var form = new Dictionary<string, string>();
		foreach (Match input in Regex.Matches(Page, "<input [^>]*>"))
		{
			string type = Attribute(input.Value, "type") ?? "text", name = Attribute(input.Value, "name") ?? "";
			if (type is "hidden" or "text" or "password" || type == "radio" && input.Value.Contains("checked"))
				form[name] = Attribute(input.Value, "value") ?? "";
			else if (type == "submit" && name == clicked)
				form[name] = Attribute(input.Value, "value")!;
		}
		foreach (Match area in Regex.Matches(Page, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>\r?\n?([^<]*)</textarea>"))
			form[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
		var link = Regex.Matches(WebUtility.HtmlDecode(Page), "__doPostBack\\('([^']*)','([^']*)'\\)\"[^>]*>" + Regex.Escape(clicked) + "</a>");
		if (link.Count > 0)
		{
			form["__EVENTTARGET"] = link[nth].Groups[1].Value;
			form["__EVENTARGUMENT"] = link[nth].Groups[2].Value;
		}
		foreach (var field in fields ?? [])
			form[field.Key] = field.Value;
		var response = await http.PostAsync(Url, new FormUrlEncodedContent(form));
		Url = response.RequestMessage!.RequestUri;
		return Page = await response.Content.ReadAsStringAsync();
	}

	static string? Attribute(string tag, string name)
	{
		var match = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
		return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
	}
}
