// Job 11: RXMoreJson's level locks (no caller in src), called in-process as their callers would, on a fresh
// data folder whose config the game's own MoreGame fetched from the servers' stand-in and parsed.
using System;
using System.IO;
using UnityEngine;
using static HostRun;

public class LockLevelTests
{
	[Fact]
	public void ALockedLevelOfTheConfigOpensAfterTheLevelBeforeIsFinished()
	{
		Engine.DataPath = NewData();
		Environment.SetEnvironmentVariable("EXAMPLE_HOSTS", Url);
		new GameObject("MoreGame").AddComponent<MoreGame>().GetJson(Url + "/AdConfig/index.php?itunes_id=1071365999_android",
			Path.Combine(Engine.DataPath, "data.txt"), Engine.DataPath + "/");
		Engine.Run(0.1f);
		Assert.True(RXMoreJson.IsLock(6));
		Assert.False(RXMoreJson.IsLock(5));
		RXMoreJson.FinishLevel(5);
		Assert.False(RXMoreJson.IsLock(6));
		Assert.True(RXMoreJson.IsLock(9));
		Engine.Quit();
	}
}
