// Stand-in for the Bugly crash reporter's BuglyAgent and LogSeverity: the one call is logged with the tag [Bugly].
using UnityEngine;

public enum LogSeverity { LogError }

public class BuglyAgent
{
	static readonly BuglyAgent instance = new BuglyAgent();

	public static BuglyAgent getInstance() { return instance; }

	public void ConfigAutoQuitApplication(bool autoQuit) { Engine.Log("[Bugly] ConfigAutoQuitApplication " + autoQuit); }
}
