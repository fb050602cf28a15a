// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): never ready unless a test's own call makes it
// ready and picks the result; Show logs "[Ads] show PLACEMENT" and answers on the next frame.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool ready;
		static ShowResult result = ShowResult.Failed;

		/// <summary>For tests only: makes the ad ready and picks what the next shows answer.</summary>
		public static void TestSetReady(bool isReady, ShowResult showResult)
		{
			ready = isReady;
			result = showResult;
		}

		public static bool IsReady(string placementId) => ready;

		public static void Show(string placementId, ShowOptions options)
		{
			Engine.Log("[Ads] show " + placementId + (ready ? " -> " + result : ": not ready"));
			ShowResult answer = ready ? result : ShowResult.Failed;
			if (options?.resultCallback != null) Engine.NextFrame(() => options.resultCallback(answer));
		}
	}
}
