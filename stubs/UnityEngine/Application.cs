// Stand-in for the Unity engine's Application on an Android phone: scene loading through Engine, the data
// folder, the system language (env GAME_LANGUAGE), OpenURL and CaptureScreenshot (logged; a blank PNG is written).
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static RuntimePlatform platform => RuntimePlatform.Android;

		public static string persistentDataPath => Engine.DataPath;

		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

		public static SystemLanguage systemLanguage
		{
			get
			{
				string env = Environment.GetEnvironmentVariable("GAME_LANGUAGE");
				return Enum.TryParse(env, true, out SystemLanguage lang) ? lang : SystemLanguage.English;
			}
		}

		/// <summary>The scene loads at the end of the current frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(name);
		}

		public static void OpenURL(string url)
		{
			Engine.Log("[OpenURL] " + url);
		}

		/// <summary>Writes a blank screen-sized PNG; a bare file name lands in the data folder.</summary>
		public static void CaptureScreenshot(string filename)
		{
			string path = Path.Combine(Engine.DataPath, filename);
			File.WriteAllBytes(path, Png.Blank(Screen.width, Screen.height));
			Engine.Log("[screenshot] " + path);
		}
	}
}
