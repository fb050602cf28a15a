// Stand-in for the Unity engine's Debug: log lines go to Engine.Log (errors and warnings tagged).
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }

		public static void LogError(object message) { Engine.Log("[error] " + message); }
	}
}
