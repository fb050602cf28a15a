// Stand-in for the game's three servers (the walkthrough server, the ad config server and the stats ping),
// so the scripts can run without them. Not a rebuild of those servers: one HttpListener on 127.0.0.1,
// answering in the shapes the scripts read (PayScripts.parserJson, MoreGame/RXMoreJson, MainMenu.Tongji).
// The config comes from Servers/adconfig.json beside Stubs.dll: five recommand entries (one start, one over, three
// more), each with an icon served here; MoreGame.Update saves RX_data_version once every icon is downloaded.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

public static class StandInServers
{
	static HttpListener listener;
	static string config;
	static readonly byte[] blankPng = UnityEngine.Png.Blank(1, 1);

	/// <summary>Starts listening on baseUrl (http://127.0.0.1:PORT or http://localhost:PORT). False, with nothing started, if the port is in use.</summary>
	public static bool Start(string baseUrl)
	{
		Uri uri = new Uri(baseUrl);
		if (listener != null || (uri.Host != "127.0.0.1" && uri.Host != "localhost")) return false;
		HttpListener l = new HttpListener();
		l.Prefixes.Add("http://" + uri.Host + ":" + uri.Port + "/");
		try { l.Start(); }
		catch (HttpListenerException) { l.Close(); return false; }
		listener = l;
		Thread t = new Thread(() => Serve(l)) { IsBackground = true, Name = "StandInServers" };
		t.Start();
		return true;
	}

	/// <summary>Stops listening and forgets every device and approved token.</summary>
	public static void Stop()
	{
		HttpListener l = listener;
		listener = null;
		if (l != null) l.Close();
		WalkthroughServer.Reset();
	}

	/// <summary>Test-only: gives a device count walkthrough credits.</summary>
	public static void Credit(string deviceId, int count) { WalkthroughServer.Credit(deviceId, count); }

	/// <summary>Test-only: a purchase token the billing side approved; m=buy honours it once.</summary>
	public static void ApprovePurchase(string token) { WalkthroughServer.ApprovePurchase(token); }

	/// <summary>Test-only: the ad config served instead of Servers/adconfig.json (null: the file again).</summary>
	public static void ServeConfig(string json) { config = json; }

	static void Serve(HttpListener l)
	{
		while (true)
		{
			HttpListenerContext c;
			try { c = l.GetContext(); }
			catch (Exception) { return; }
			try { Answer(c); }
			catch (Exception e) { UnityEngine.Engine.Log("[server] error: " + e.Message); try { c.Response.Abort(); } catch (Exception) { } }
		}
	}

	static void Answer(HttpListenerContext c)
	{
		HttpListenerRequest req = c.Request;
		string path = req.Url.AbsolutePath;
		int status = 200;
		string type = "application/json";
		byte[] body;
		if (path.Equals("/LoveServer/strageServerAndroidSuper.php", StringComparison.OrdinalIgnoreCase))
		{
			NameValueCollection f = Fields(req);
			string reply = WalkthroughServer.Handle(req.QueryString["m"], f);
			if (reply == null) { status = 400; reply = "{\"code\":0,\"message\":\"unknown_method\"}"; }
			body = Encoding.UTF8.GetBytes(reply);
		}
		else if (path.Equals("/AdConfig/index.php", StringComparison.OrdinalIgnoreCase))
		{
			string file = Path.Combine(Path.GetDirectoryName(typeof(StandInServers).Assembly.Location), "Servers", "adconfig.json");
			if (config != null) body = Encoding.UTF8.GetBytes(config);
			else if (File.Exists(file)) body = File.ReadAllBytes(file);
			else { status = 404; body = Encoding.UTF8.GetBytes("{\"code\":0,\"message\":\"no_config\"}"); }
		}
		else if (path.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
		{
			type = "image/png";
			body = blankPng;
		}
		else if (path.Equals("/LoveServer/index.php", StringComparison.OrdinalIgnoreCase))
		{
			type = "text/plain";
			body = Encoding.UTF8.GetBytes("ok");
		}
		else
		{
			status = 404;
			type = "text/plain";
			body = Encoding.UTF8.GetBytes("not found");
		}
		// Logged before the reply goes out, while the caller still waits for it.
		UnityEngine.Engine.Log("[server] " + req.HttpMethod + " " + req.Url.PathAndQuery + " -> " + status);
		c.Response.StatusCode = status;
		c.Response.ContentType = type;
		c.Response.ContentLength64 = body.Length;
		c.Response.OutputStream.Write(body, 0, body.Length);
		c.Response.Close();
	}

	/// <summary>Query fields plus the posted form (urlencoded, or multipart with plain text parts).</summary>
	static NameValueCollection Fields(HttpListenerRequest req)
	{
		NameValueCollection f = new NameValueCollection(req.QueryString);
		if (!req.HasEntityBody) return f;
		string text;
		using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8)) text = r.ReadToEnd();
		string ct = req.ContentType ?? "";
		if (ct.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
		{
			foreach (Match m in Regex.Matches(text, "name=\"([^\"]*)\"[^\\r\\n]*\\r\\n(?:[^\\r\\n]+\\r\\n)*\\r\\n(.*?)\\r\\n--", RegexOptions.Singleline))
				f[m.Groups[1].Value] = m.Groups[2].Value;
		}
		else f.Add(HttpUtility.ParseQueryString(text));
		return f;
	}
}
