// Stand-in for the Umeng analytics plugin (Umeng.Analytics): each call is logged with the tag [Umeng].
using UnityEngine;

namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { Engine.Log("[Umeng] StartWithAppKeyAndChannelId " + appKey + " " + channelId); }
		public static void SetLogEnabled(bool on) { Engine.Log("[Umeng] SetLogEnabled " + on); }
	}
}
