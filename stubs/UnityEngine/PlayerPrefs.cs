// Stand-in for the Unity engine's PlayerPrefs: typed key/values kept in DataPath/PlayerPrefs.json,
// read on first use and written on every Set, DeleteKey and Save.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Values load lazily from the JSON file, and Forget drops the cache when DataPath changes.
	/// Each value keeps a type prefix, so reading a key with the wrong getter gives the default,
	/// and Dump strips the prefix.
	/// </summary>
	public static class PlayerPrefs
	{
		// Each value is stored with its type: "i:5", "f:0.5", "s:text".
		static Dictionary<string, string> values;

		static string FilePath => Path.Combine(Engine.DataPath, "PlayerPrefs.json");

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string>();
				return values;
			}
		}

		internal static void Forget() { values = null; }

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key) => GetInt(key, 0);

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out string v) && v.StartsWith("i:") ? int.Parse(v.Substring(2)) : defaultValue;
		}

		public static string GetString(string key) => GetString(key, "");

		public static string GetString(string key, string defaultValue)
		{
			return Values.TryGetValue(key, out string v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;
		}

		public static void SetInt(string key, int value) { Set(key, "i:" + value); }

		public static void SetString(string key, string value) { Set(key, "s:" + value); }

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
			Save();
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
		}

		internal static string Dump()
		{
			StringBuilder sb = new StringBuilder();
			foreach (string key in Values.Keys.OrderBy(k => k, System.StringComparer.Ordinal))
				sb.Append(key).Append(" = ").Append(Values[key].Substring(2)).Append('\n');
			return sb.ToString().TrimEnd('\n');
		}
	}
}
