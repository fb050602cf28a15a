// Stand-in for the Unity engine's Resources: assets the host registers under a path, looked up by Load
// and by folder with LoadAll (in registration order).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly List<(string path, Object asset)> assets = new List<(string, Object)>();

		/// <summary>Registers an asset; a GameObject becomes a prefab (outside the scene).</summary>
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject go) Engine.Prefab(go);
			assets.RemoveAll(a => a.path == path);
			assets.Add((path, asset));
		}

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			foreach (var a in assets)
				if (a.path == path && systemTypeInstance.IsInstanceOfType(a.asset)) return a.asset;
			return null;
		}

		/// <summary>Every asset in the folder and below it.</summary>
		public static Object[] LoadAll(string path)
		{
			string folder = path.TrimEnd('/');
			List<Object> found = new List<Object>();
			foreach (var a in assets)
				if (folder.Length == 0 || a.path == folder || a.path.StartsWith(folder + "/")) found.Add(a.asset);
			return found.ToArray();
		}

		public static void UnloadUnusedAssets() { }
	}
}
