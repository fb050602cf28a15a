// Stand-in for Unity's message dispatch: calls a script method by name (private too, in base classes too,
// with no argument or one), as the engine's messages and SendMessage do; exceptions are logged, not thrown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		static readonly Dictionary<(Type, string), List<MethodInfo>> cache = new Dictionary<(Type, string), List<MethodInfo>>();

		static List<MethodInfo> Methods(Type type, string name)
		{
			if (cache.TryGetValue((type, name), out List<MethodInfo> list)) return list;
			list = new List<MethodInfo>();
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(flags))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
			cache[(type, name)] = list;
			return list;
		}

		/// <summary>Calls the method if the script has it; an IEnumerator result is started as a coroutine.</summary>
		internal static object Call(MonoBehaviour mb, string name, object arg, bool hasArg, bool runCoroutine = true)
		{
			TryCall(mb, name, arg, hasArg, runCoroutine, out object result);
			return result;
		}

		internal static bool TryCall(MonoBehaviour mb, string name, object arg, bool hasArg, bool runCoroutine, out object result)
		{
			result = null;
			List<MethodInfo> list = Methods(mb.GetType(), name);
			if (list.Count == 0) return false;
			MethodInfo m = list.Find(x => x.GetParameters().Length == (hasArg ? 1 : 0)) ?? list[0];
			object[] args = null;
			if (m.GetParameters().Length == 1)
			{
				Type p = m.GetParameters()[0].ParameterType;
				if (!hasArg || (arg == null ? p.IsValueType : !p.IsInstanceOfType(arg)))
				{
					Debug.LogError("Failed to call function " + name + " of class " + mb.GetType().Name + ": it takes a " + p.Name + ", given " + (hasArg ? arg?.GetType().Name ?? "null" : "nothing"));
					return true;
				}
				args = new[] { arg };
			}
			try { result = m.Invoke(mb, args); }
			catch (Exception e) { Report(e); }
			if (runCoroutine && result is IEnumerator routine) Coroutines.Start(mb, routine);
			return true;
		}

		/// <summary>SendMessage: every script on an active object that has the method gets it.</summary>
		internal static void Send(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options)
		{
			if (!go.activeInHierarchy) return;
			bool received = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && TryCall(mb, name, arg, hasArg, true, out _)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		/// <summary>Logs an exception from a script as the player's log would, with the script's frame.</summary>
		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string where = "";
			foreach (string line in (e.StackTrace ?? "").Split('\n'))
				if (!line.Contains(" System.") && !line.Contains(" UnityEngine.")) { where = line.Trim(); break; }
			Engine.Log("[exception] " + e.GetType().Name + ": " + e.Message + (where.Length > 0 ? " (" + where + ")" : ""));
		}
	}
}
