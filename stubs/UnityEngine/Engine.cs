// Stand-in for the Unity player loop: the scene list, scene loading, the frame on a virtual clock
// (60 frames a second) and the quit. The host and the tests drive the game through this class.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static partial class Engine
	{
		/// <summary>Set by the host: builds the named scene's objects; false when it knows no such scene.</summary>
		public static Func<string, bool> SceneBuilder;

		static string dataPath;
		/// <summary>Application.persistentDataPath; PlayerPrefs live in DataPath/PlayerPrefs.json.</summary>
		public static string DataPath
		{
			get
			{
				if (dataPath == null) DataPath = Path.Combine(Directory.GetCurrentDirectory(), "gamedata");
				return dataPath;
			}
			set
			{
				dataPath = Path.GetFullPath(value);
				Directory.CreateDirectory(dataPath);
				PlayerPrefs.Forget();
			}
		}

		/// <summary>Prints a line (Console.WriteLine is thread-safe; the stand-in servers log from their own thread).</summary>
		public static void Log(string line)
		{
			Console.WriteLine(line);
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frameCount;
		static bool deferAwake;
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<(Object obj, double at)> destroyQueue = new List<(Object, double)>();
		static readonly List<Action> nextFrame = new List<Action>();
		static readonly List<Action> inputPhase = new List<Action>();
		static string pendingScene;

		internal static double Now => frameCount / 60.0;

		/// <summary>Loads a scene now: drops the old scene's objects, builds the new one, then Awake/OnEnable.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keep && !go.asset && !go.destroyed) DestroyNow(go);
			Application.loadedLevelName = name;
			Log("[scene] load " + name);
			deferAwake = true;
			bool known;
			try { known = SceneBuilder != null && SceneBuilder(name); }
			finally { deferAwake = false; }
			if (!known) Log("[scene] " + name + ": no script of the game belongs to it, loaded empty");
			Component[] list = pendingAwake.ToArray();
			pendingAwake.Clear();
			foreach (Component c in list) AwakeOne(c);
		}

		/// <summary>
		/// Makes the object a prefab: outside the scene (not found, not updated, kept through scene loads, no Awake);
		/// Instantiate copies it into the scene. Resources.Register does this for GameObjects.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			go.transform.SetParent(null, false);
			go.asset = true;
			return go;
		}

		/// <summary>The application quits: every live object, kept ones too, is destroyed (OnDestroy runs).</summary>
		public static void Quit()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.asset) DestroyNow(go);
		}

		internal static void RequestLoad(string name) { pendingScene = name; }

		/// <summary>Runs an action at the start of the next frame (answers of the native side).</summary>
		internal static void NextFrame(Action action) { nextFrame.Add(action); }

		/// <summary>Runs an action in the input phase (before Start and Update) of the next frame.</summary>
		internal static void InputPhase(Action action) { inputPhase.Add(action); }

		/// <summary>One frame: 1/60 s on the virtual clock.</summary>
		public static void Frame()
		{
			frameCount++;
			Action[] actions = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action a in actions) Guard(a);
			Broadcast("FixedUpdate");
			Coroutines.Resume(Coroutines.Wait.Fixed);
			actions = inputPhase.ToArray();
			inputPhase.Clear();
			foreach (Action a in actions) Guard(a);
			foreach (MonoBehaviour mb in Live<MonoBehaviour>())
				if (mb.awoken && !mb.started && mb.isActiveAndEnabled)
				{
					mb.started = true;
					Messages.Call(mb, "Start", null, false);
				}
			Broadcast("Update");
			Coroutines.Resume(Coroutines.Wait.Frame);
			Broadcast("LateUpdate");
			Coroutines.Resume(Coroutines.Wait.EndOfFrame);
			FlushDestroy();
			Input.EndFrame();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		/// <summary>Frame() repeated for the given seconds of virtual time.</summary>
		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds * 60f);
			for (int i = 0; i < n; i++) Frame();
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Live<MonoBehaviour>())
				if (mb.started && mb.isActiveAndEnabled) Messages.Call(mb, message, null, false);
		}

		static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e) { Messages.Report(e); }
		}

		/// <summary>Components of T on live scene objects (not assets), in creation order.</summary>
		internal static List<T> Live<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || go.IsAsset) continue;
				foreach (Component c in go.components.ToArray())
					if (c is T t && !c.destroyed) list.Add(t);
			}
			return list;
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		/// <summary>A new component: Awake now, or after the scene is built while a scene loads.</summary>
		internal static void Added(Component c)
		{
			if (deferAwake) pendingAwake.Add(c);
			else AwakeOne(c);
		}

		/// <summary>Awake (and OnEnable) once, if the object is active in the scene.</summary>
		internal static void AwakeOne(Component c)
		{
			if (c.destroyed || c.awoken || c.gameObject.IsAsset || !c.gameObject.activeInHierarchy) return;
			c.awoken = true;
			if (!(c is MonoBehaviour mb)) return;
			Messages.Call(mb, "Awake", null, false);
			if (mb.enabled && !mb.destroyed) Messages.Call(mb, "OnEnable", null, false);
		}

		/// <summary>Awake for components under an object that just became active.</summary>
		internal static void Activated(GameObject go)
		{
			if (deferAwake) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!c.awoken) AwakeOne(c);
				else if (c is MonoBehaviour mb && mb.enabled) Messages.Call(mb, "OnEnable", null, false);
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Activated(child.gameObject);
		}

		internal static void Destroy(Object obj, float delay)
		{
			destroyQueue.Add((obj, Now + delay));
		}

		static void FlushDestroy()
		{
			foreach (var item in destroyQueue.ToArray())
			{
				if (item.at > Now + 1e-9) continue;
				destroyQueue.Remove(item);
				if (item.obj is GameObject go) DestroyNow(go);
				else if (item.obj is Component c) DestroyComponent(c);
				else if (item.obj != null) item.obj.destroyed = true;
			}
		}

		internal static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component c in go.components.ToArray()) DestroyComponent(c);
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour mb)
			{
				Coroutines.StopAll(mb);
				if (mb.awoken) Messages.Call(mb, "OnDestroy", null, false);
			}
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}
	}
}
