// Stand-in for the game's walkthrough server (strageServerAndroidSuper.php), part of StandInServers.
// Keeps per device_id, in memory: credits, levels already paid for, max_level and the ad counters, and
// answers in the shape PayScripts.parserJson reads. code 1 = success; code 0 = refused (parserJson ignores it).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text.Json;

static class WalkthroughServer
{
	/// <summary>Credits one purchase gives: the single product is one walkthrough key (purchaseSucLog: productCount "1").</summary>
	const int CreditsPerPurchase = 1;

	class Device
	{
		public int total_count;                 // a new device has no credits
		public int reward_count = 25;           // same starting values as Globel's defaults
		public int ad_show_count = 0;
		public int adShowDuration = 150;
		public int max_level = 1;
		public List<int> use_levels = new List<int>();
	}

	static readonly object gate = new object();
	static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
	static readonly HashSet<string> approvedTokens = new HashSet<string>();

	public static void Reset()
	{
		lock (gate) { devices.Clear(); approvedTokens.Clear(); }
	}

	public static void Credit(string deviceId, int count)
	{
		lock (gate) Get(deviceId).total_count += count;
	}

	public static void ApprovePurchase(string token)
	{
		lock (gate) approvedTokens.Add(token);
	}

	/// <summary>The reply text for method m, or null for an unknown method.</summary>
	public static string Handle(string m, NameValueCollection f)
	{
		string id = f["device_id"];
		if (string.IsNullOrEmpty(id)) return Refuse("no_device_id");
		lock (gate)
		{
			Device d = Get(id);
			int level;
			switch (m)
			{
			case "login":
				return Reply(d, "ok");
			case "buy":
				// Only a token a test approved buys anything, and only once. The refusal is not "pay_fail",
				// which BuyStrategyAndroid would resend forever.
				string token = f["buy_token"];
				if (token == null || !approvedTokens.Remove(token)) return Refuse("purchase_not_verified");
				d.total_count += CreditsPerPurchase;
				return Reply(d, "ok");
			case "cost":
				if (!int.TryParse(f["unlock_level"], out level)) return Refuse("bad_level");
				if (d.use_levels.Contains(level)) return Reply(d, "already_paid");
				if (d.total_count <= 0) return Reply(d, "no_credit");
				d.total_count--;
				d.use_levels.Add(level);
				return Reply(d, "ok");
			case "rewardAd":
				// A watched reward ad gives one credit while the device has rewards left.
				if (d.reward_count <= 0) return Reply(d, "no_reward_left");
				d.reward_count--;
				d.total_count++;
				return Reply(d, "ok");
			case "showAd":
				if (d.ad_show_count > 0) d.ad_show_count--;
				return Reply(d, "ok");
			case "finishLevel":
				if (!int.TryParse(f["level"], out level)) return Refuse("bad_level");
				if (level > d.max_level) d.max_level = level;
				return Reply(d, "ok");
			}
			return null;
		}
	}

	static Device Get(string id)
	{
		Device d;
		if (!devices.TryGetValue(id, out d)) devices[id] = d = new Device();
		return d;
	}

	static string Refuse(string message)
	{
		return JsonSerializer.Serialize(new { code = 0, message });
	}

	static string Reply(Device d, string message)
	{
		return JsonSerializer.Serialize(new
		{
			code = 1,
			message,
			data = new
			{
				d.adShowDuration,
				strage_info = new { d.total_count, d.reward_count, d.max_level, d.ad_show_count },
				use_levels = d.use_levels.Select(l => new { unlock_level = l }).ToList()
			}
		});
	}
}
