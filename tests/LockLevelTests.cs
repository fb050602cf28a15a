// RXMoreJson's level locks and start promo (no caller in src), called in-process as their callers
// would, on a fresh data folder whose config the game's own MoreGame fetched from the servers' stand-in and parsed.
using System;
using UnityEngine;
using static HostRun;

public class LockLevelTests
{
	static void Fetched()
	{
		Engine.DataPath = NewData();
		Environment.SetEnvironmentVariable("EXAMPLE_HOSTS", Url);
		new GameObject("MoreGame").AddComponent<MoreGame>().GetJson(Url + "/AdConfig/index.php?itunes_id=1071365999_android",
			Engine.DataPath + "/data.txt", RXMoreJson.imageurl);
		Engine.Run(0.1f);
	}

	[Fact]
	public void ALockedLevelOfTheConfigOpensAfterTheLevelBeforeIsFinished()
	{
		Fetched();
		Assert.True(RXMoreJson.IsLock(6));
		Assert.False(RXMoreJson.IsLock(5));
		RXMoreJson.FinishLevel(5);
		Assert.False(RXMoreJson.IsLock(6));
		Assert.True(RXMoreJson.IsLock(9));
		Engine.Quit();
	}

	[Fact]
	public void TheStartPromoShowsOnceEverySelfAdInterCalls()
	{
		Fetched();
		MenuScenes.Build("");
		new GameObject("tk2dCamera", typeof(Camera), typeof(tk2dCamera));
		RXMoreJson.startadcount = 0;
		int shown = 0;
		for (int i = 0; i < 4; i++)
		{
			RXMoreJson.CreateStartAD();
			GameObject ad = GameObject.Find("StartAD(Clone)");
			if (ad != null) shown++;
			UnityEngine.Object.Destroy(ad);
			Engine.Frame();
		}
		Assert.Equal(2, shown);
		Engine.Quit();
	}
}
