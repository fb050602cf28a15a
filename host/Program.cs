// The start: does the engine's part for the game's scripts. Starts the servers' stand-in, builds the
// first scene and runs the typed commands (README, "Start the game").
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string scene = "login";
		string data = Environment.GetEnvironmentVariable("GAME_DATA") ?? "gamedata";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
			else scene = args[i];
		}
		Engine.DataPath = data;
		string hosts = Environment.GetEnvironmentVariable("EXAMPLE_HOSTS") ?? "http://127.0.0.1:18080";
		bool own = StandInServers.Start(hosts);
		if (!own) Engine.Log("[host] servers already running at " + hosts);

		// A first scene other than login and anull (which lead to them) gets what the boot leaves:
		// anull's kept objects, the signed-in user (LOGIN_USER_ID, as the sign-in stand-in answers),
		// the saved progress and language, and the ad config and share controller of begin.
		bool past = scene != "login" && scene != "anull";
		bool kept = !past;
		Engine.SceneBuilder = name =>
		{
			if (!kept) MenuScenes.Kept();
			kept = true;
			return Scenes.Build(name);
		};
		if (past)
		{
			string user = Environment.GetEnvironmentVariable("LOGIN_USER_ID");
			Globel.device_id = string.IsNullOrEmpty(user) ? "player1" : user;
			Globel.now = Globel.fetchLevel();
		}
		Engine.LoadScene(scene);
		if (past)
		{
			Globel.initLanguage();
			RXMoreJson.LoadJson("1071365999_android");
			// The more-games screens go back where RXMoreJson.OnClickMoreGame was called from: the main menu.
			if (scene.StartsWith("Moregame")) RXMoreJson.backSenceName = "zhujiemian";
		}

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			if (w[0] == "quit") break;
			try { Command(w, line.Trim()); }
			catch (Exception e) { Engine.Log("[host] " + line.Trim() + ": " + e.GetType().Name + " " + e.Message); }
		}
		Engine.Quit();
		if (own) StandInServers.Stop();
		return 0;
	}

	static void Command(string[] w, string line)
	{
		switch (w[0])
		{
			case "wait": Engine.Run(F(w[1])); break;
			case "press":
				GameObject go = GameObject.Find(line.Substring(5).Trim());
				if (go == null) Engine.Log("[press] no active object " + line.Substring(5).Trim());
				else Engine.Press(go);
				break;
			case "tap": Engine.Tap(F(w[1]), F(w[2])); break;
			case "swipe": Engine.Swipe(F(w[1]), F(w[2]), F(w[3]), F(w[4])); break;
			case "key": Engine.Key(w[1]); break;
			case "send":
				if (!Native(w[1], w[2])) Engine.Log("[send] refused: " + w[2] + " is no native callback of " + w[1]);
				else { Engine.Send(w[1], w[2], w.Length > 3 ? string.Join(" ", w, 3, w.Length - 3) : null); Engine.Frame(); }
				break;
			case "show": Engine.Log(Engine.Show()); break;
			case "prefs": Engine.Log(Engine.Prefs()); break;
			default: Engine.Log("[host] unknown command: " + line); break;
		}
	}

	// What the native side delivers: each script's callbacks (the script first). send refuses any other method.
	static readonly string[][] NativeCallbacks = {
		new[] { "PayScripts", "PurchaseSuccess", "PurchaseFail", "loginSuc", "switchToLogin", "getAppUrl", "GetID", "enterBackground",
			"didBecomeActive", "enterLoveGame", "exitLoveGame", "notiCurrentLang", "ShowProductList", "ProvideContent", "CallBack" },
		new[] { "LoginLogic", "loginSuc" },
		new[] { "ExitUIControl", "ShowExitUI" } };

	static bool Native(string objectName, string method)
	{
		GameObject go = GameObject.Find(objectName);
		if (go == null) return true; // Engine.Send says there is no such object
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
			foreach (string[] callbacks in NativeCallbacks)
				if (script.GetType().Name == callbacks[0] && Array.IndexOf(callbacks, method, 1) > 0) return true;
		return false;
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
}
