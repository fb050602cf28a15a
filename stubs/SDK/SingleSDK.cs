// Stand-in for the publisher's SingleSDKForUnity plugin (SingleSDKOpenApi, SingleSDK_CallBack, CallBackUnity,
// SingleLogPolicy): each call is logged with the tag [SingleSDK]; no ad page is ever available.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace SingleSDKForUnity
{
	public enum SingleLogPolicy { SingleLogEveryFirstActive }

	public class SingleSDKOpenApi
	{
		static readonly SingleSDKOpenApi instance = new SingleSDKOpenApi();

		public static SingleSDKOpenApi getInstance() { return instance; }

		static void Log(string line) { Engine.Log("[SingleSDK] " + line); }

		// One line an event: action, msg and game_id first, then any other key, in insertion order.
		public void LogEvent(Dictionary<string, string> map)
		{
			StringBuilder line = new StringBuilder("LogEvent");
			foreach (string key in new[] { "action", "msg", "game_id" })
				line.Append(" " + key + "=" + (map.ContainsKey(key) ? map[key] : ""));
			foreach (KeyValuePair<string, string> pair in map)
				if (pair.Key != "action" && pair.Key != "msg" && pair.Key != "game_id")
					line.Append(" " + pair.Key + "=" + pair.Value);
			Log(line.ToString());
		}

		public void SetLogPolicy(SingleLogPolicy policy) { Log("SetLogPolicy " + policy); }
		public void StartWithGameId(string gameId) { Log("StartWithGameId " + gameId); }
		public void SetCallBack(string objectName) { Log("SetCallBack " + objectName); }
		public void Login() { Log("Login"); }
		public void EnterGame() { Log("EnterGame"); }
		public bool isAdAvailable() { Log("isAdAvailable false"); return false; }
		public void ShowAdPage() { Log("ShowAdPage"); }
		public void BuglyConfigDebugMode(bool on) { Log("BuglyConfigDebugMode " + on); }
		public void BuglyConfigDefault(string channel, string version, string user, long delay) { Log("BuglyConfigDefault " + channel + " " + version + " " + user + " " + delay); }
		public void BuglyConfigAutoReportLogLevel(LogSeverity level) { Log("BuglyConfigAutoReportLogLevel " + level); }
		public void BuglyInit(string appKey) { Log("BuglyInit " + appKey); }
	}

	public static class SingleSDK_CallBack
	{
		public static void BindingCallBack() { Engine.Log("[SingleSDK] BindingCallBack"); }
	}

	public class CallBackUnity
	{
		static readonly CallBackUnity instance = new CallBackUnity();

		public static CallBackUnity GetInstance() { return instance; }

		public void CallBack(string msg) { Engine.Log("[SingleSDK] CallBack " + msg); }
	}
}
