// Levels, walkthrough, tutorials, cutscenes, the ending and level music, played through the host with
// typed taps. The host's made-up layout: left pad at screen (320,250), right pad at (960,250); a tap
// 100 px off a pad moves that hand one tile that way.
using UnityEngine.Advertisements;
using static HostRun;

/// <summary>
/// Each test starts the host at a level, tutorial or cutscene scene with Run, which is a separate
/// process, or with RunHere, which runs in this process so the test can set the ad results first.
/// It types semicolon-separated commands and asserts on the single printed transcript. Scene loads,
/// audio and ad events show up as bracketed lines. Each show prints an object dump that begins at
/// Main Camera, so splitting or slicing on that marker isolates one dump.
/// </summary>
public class LevelTests
{
	/// <summary>
	/// Six seconds lets the level's opening finish before taps count;
	/// TapsBeforeTheTitleCardEndsMoveNothing shows that a tap at one second is ignored.
	/// </summary>
	const string Start = "wait 6;";
	/// <summary>
	/// Moves the left hand two tiles right and the right hand two tiles right. It then moves the
	/// right hand one tile toward screen y 150 and one tile left; that last tap is the push the
	/// first test's comment traces.
	/// </summary>
	const string Win = "tap 420 250;tap 420 250;tap 1060 250;tap 1060 250;tap 960 150;tap 860 250;";
	/// <summary>
	/// Moves the right hand one tile toward y 150, then one tile right;
	/// PushingAHeartOntoTheSpikeLosesAndRetryReloads expects this to lose the round.
	/// </summary>
	const string WrongPush = "tap 960 150;tap 1060 250;";

	[Fact]
	public void LevelWonByTapsSavesProgressAndNextLevelFollows()
	{
		string data = NewData();
		// The show at four seconds places a Main Camera dump before the music check at the next
		// assertion. The prefs command at the end prints the saved keys that the last assertion
		// reads.
		string o = Run("cp03_012", "wait 4;show;wait 2;" + Win + "wait 2;prefs", data);
		// The last push moves the right heart off its ledge (13,4) to (12,4), where nothing is beside the
		// left heart (11,3); only FreeDown's landing on (12,3) wins the round.
		Assert.Contains("allobject/taoxin_right pos=(-0.4, -1.4) sprite=blank alpha=1 tile=13,4", o);
		// Level music must start only after the four-second dump and must stop before the next
		// level loads.
		Assert.True(o.IndexOf("[audio] play level_music") > o.IndexOf("Main Camera"));
		Assert.True(o.IndexOf("[audio] stop level_music") > o.IndexOf("[audio] play level_music"));
		Assert.True(o.IndexOf("[audio] stop level_music") < o.IndexOf("[scene] load cp03_022"));
		Assert.Contains("behavior_FirstFinishLevel_cp03_012", o);
		Assert.Contains("PayScript.StartFinishLevel.{\"code\":1", o);
		Assert.Contains("[scene] load cp03_022", o);
		// cp03_012 reports as level 13 (see completelevel_13 in the losing test), so a win stores
		// 14, encoded as ((14 + 881) << 4) ^ 901 = 14320 ^ 901 = 13429.
		Assert.Contains(User(data) + "uselevelchangekey = " + (((14 + 881) << 4) ^ 901), o);
	}

	[Fact]
	public void PushingAHeartOntoTheSpikeLosesAndRetryReloads()
	{
		// UIbutton_fanhui is the retry button pressed on the lose screen.
		string o = Run("cp03_012", Start + WrongPush + "wait 2;show;press UIbutton_fanhui;wait 1");
		Assert.Contains("[audio] play level_fail", o);
		Assert.Contains("CompleteLevel|completelevel_13|PlayNewLevel|0|FailLevel", o);
		// Two loads of cp03_012: the host's start and the retry.
		Assert.Equal(2, Count(o, "[scene] load cp03_012"));
		Assert.DoesNotContain("cp03_022", o);
	}

	[Fact]
	public void HandsBurstABubbleOntoASpikeAndBounceOffASpike()
	{
		// The left hand moves one tile toward y 350 and one tile left; the right hand moves two
		// tiles right and then three toward y 150.
		string o = Run("cp01_012", Start + "tap 320 350;tap 220 250;tap 1060 250;tap 1060 250;tap 960 150;tap 960 150;tap 960 150;wait 1;show");
		Assert.Contains("[audio] play qipao_pop", o);
		Assert.DoesNotContain("allobject/qipao", o);
		// Dump positions follow the tile grid: x = (column - 14) * 0.4 and y = -1.8 + (row - 3) *
		// 0.4. For example, tile 7,4 gives (-2.8, -1.4).
		Assert.Contains("allobject/hand_dingwei_left pos=(-2.8, -1.4) sprite=blank alpha=1 tile=7,4", o);
		Assert.Contains("allobject/hand_dingwei_right pos=(-0, -1.8) sprite=blank alpha=1 tile=14,3", o);
	}

	[Fact]
	public void TapsBeforeTheTitleCardEndsMoveNothing()
	{
		string o = Run("cp04_01", "wait 1;tap 420 250;wait 0.5;show");
		// Tile 8,3 is where the left hand stays, because the tap at one second was ignored.
		Assert.Contains("allobject/hand_dingwei_left pos=(-2.4, -1.8) sprite=blank alpha=1 tile=8,3", o);
	}

	[Fact]
	public void BackKeyOpensAndTogglesThePausePanel()
	{
		string o = Run("cp04_01", Start + "key Escape;show;press pause_panel;show");
		// Everything before the last dump includes the first dump, taken while the pause panel was
		// open; the text after the last dump must lack the panel.
		Assert.Contains("Pause(Clone)/pause_panel", o.Substring(0, o.LastIndexOf("Main Camera")));
		Assert.DoesNotContain("pause_panel", o.Substring(o.LastIndexOf("Main Camera")));
	}

	[Fact]
	public void WalkthroughWithoutCreditShowsBuyAndFreeAndRefuses()
	{
		// With no credit, the walkthrough button opens the buy dialog. The failed purchase and the
		// not-ready ad both leave the walkthrough closed, and a direct Show message is refused.
		string o = Run("cp03_022", Start + "press UIbutton_usegonglvebutton;show;press Buy;wait 3;"
			+ "press UIbutton_usegonglvebutton;press FreeBtn;wait 2;show;send gonglve Show;wait 4");
		Assert.Contains("BuyUI(Clone)/Buy", o);
		Assert.Contains("FreeUI(Clone)/FreeBtn", o);
		Assert.Contains("[Android] call pay", o);
		Assert.Contains("behavior_BuyGLFailed", o);
		Assert.Contains("GonglveScript.ShowAd..not ready", o);
		Assert.DoesNotContain("gonglve_layout(Clone)", o);
		Assert.DoesNotContain("getData.text", o);
		Assert.Contains("[send] refused: Show", o);
		// By the final dump the free-offer dialog is closed again.
		Assert.DoesNotContain("FreeUI(Clone)", o.Substring(o.LastIndexOf("Main Camera")));
	}

	[Fact]
	public void ASkippedAdOpensNoWalkthroughAndSpendsNoCredit()
	{
		// The ad state is static, so the test reaches it only through RunHere. The finally block
		// restores not-ready with Failed so later tests see the default.
		Advertisement.TestSetReady(true, ShowResult.Skipped);
		string o;
		try { o = RunHere("cp03_022", Start + "press UIbutton_usegonglvebutton;press FreeBtn;wait 3;show", NewData()); }
		finally { Advertisement.TestSetReady(false, ShowResult.Failed); }
		Assert.Contains("[Ads] show rewardedVideo -> Skipped", o);
		Assert.DoesNotContain("gonglve_layout(Clone)", o);
		// No request containing m=cost is printed, so no credit was spent.
		Assert.DoesNotContain("m=cost", o);
	}

	[Fact]
	public void WalkthroughWithServerCreditSpendsItReplaysTheSolutionAndGivesTheLevelBack()
	{
		string data = NewData();
		StandInServers.Credit(User(data), 1);
		string o = Run("cp03_022", Start + "show;press UIbutton_usegonglvebutton;wait 3.9;show;wait 2;show", data);
		// Split on the dump marker: shows[1] comes before the press, shows[2] during the replay at
		// 3.9 s, and shows[3] two seconds later.
		string[] shows = o.Split("Main Camera");
		Assert.Contains("gonglve_count/digit pos=(5.8, 3.5) sprite=1", shows[1]);
		Assert.Matches("getData.text = .*\"total_count\":0", o);
		Assert.Contains("gonglve_layout(Clone)/zhujue/taoxin_left pos=(-1.2, -1.8) sprite=blank alpha=1 tile=11,3", shows[2]);
		Assert.Contains("gonglve_layout(Clone)/zhujue/taoxin_right pos=(-0.8, -1.8) sprite=blank alpha=1 tile=12,3", shows[2]);
		Assert.DoesNotContain("gonglve_layout", shows[3]);
		Assert.Contains("allobject/taoxin_right pos=(-0.4, -1.4) sprite=blank alpha=1 tile=13,4", shows[3]);
		// The counter drops from 1 to 0 once the credit is spent. The level is left where the
		// replay ended, with the right heart on 13,4 as after Win.
		Assert.Contains("gonglve_count/digit pos=(5.8, 3.5) sprite=0", shows[3]);
	}

	[Fact]
	public void ChapterCutscenesLeadToTheLevelOfProgress()
	{
		// Progress is level 14, so chapter 3's cutscene continues to cp03_022.
		string data = Saved(14);
		string o = Run("kaichangdonghua_03", "wait 20;prefs", data);
		Assert.Contains("[scene] load cp03_022", o);
		Assert.Contains(User(data) + "dh3 = 1", o);
		// This run uses a fresh data folder, yet chapter 4's cutscene still ends at its first
		// level.
		o = Run("kaichangdonghua_04", "wait 12;prefs");
		Assert.Contains("[scene] load cp04_01", o);
		Assert.Contains("dh4 = 1", o);
		o = Run("kaichangdonghua_05", "wait 1;press skip;wait 1;prefs");
		Assert.Contains("[scene] load cp05_01", o);
		// Skipping leaves no dh5 flag, unlike the watched cutscenes' dh3 and dh4 flags.
		Assert.DoesNotContain("dh5", o);
		Assert.Contains("comingsoon pos=(0, 1.5) sprite=comingsoon_english", Run("DongHua5Controller", "wait 3;show"));
	}

	[Fact]
	public void TutorialsStepByStepLeadToTheFirstLevel()
	{
		string data = NewData();
		string o = Run("teaching1", "wait 2;tap 640 500;wait 2;tap 320 350;tap 320 350;tap 420 250;tap 420 250;tap 420 250;"
			+ "tap 420 250;tap 960 350;tap 960 350;tap 860 250;tap 860 250;tap 860 250;tap 860 250;wait 11", data);
		Assert.Contains("[scene] load teaching2", o);
		o = Run("teaching2", "wait 1;tap 420 250;tap 420 250;tap 420 250;tap 420 250;tap 320 350;tap 960 350;tap 860 250;"
			+ "tap 860 250;tap 860 250;tap 220 250;tap 220 250;tap 420 250;tap 420 250;tap 320 150;tap 220 250;tap 220 250;"
			+ "tap 220 250;show;tap 220 250;wait 11;prefs", data);
		// No win sound may come before the last dump, which precedes the final tap.
		Assert.DoesNotContain("[audio] play level_win", o.Substring(0, o.LastIndexOf("Main Camera")));
		Assert.Contains("[scene] load cp01_032", o);
		Assert.Contains(User(data) + "pushGameTeaching2 = 1", o);
		// Finishing the tutorials stores level 3: ((3 + 881) << 4) ^ 901 = 14144 ^ 901 = 13509.
		Assert.Contains(User(data) + "uselevelchangekey = " + (((3 + 881) << 4) ^ 901), o);
	}

	[Fact]
	public void EndingWalksTheHandThenShowsTheEndCardAndAbout()
	{
		// Six taps, 1.2 s apart, each move the left hand one tile right; the long waits cover the
		// end card and the load of the about page.
		string o = Run("GameEndTouchLogic", Start + "tap 420 250;wait 1.2;tap 420 250;wait 1.2;tap 420 250;wait 1.2;"
			+ "tap 420 250;wait 1.2;tap 420 250;wait 1.2;tap 420 250;wait 20;show;wait 20");
		Assert.Contains("currentCollom = 14", o);
		Assert.Contains("shengli pos=(0, 1)", o);
		Assert.Contains("[scene] load zhangjie_aboutme", o);
	}

	[Fact]
	public void ShareAtTheEndOfAChapterSharesTheScreenshotThenTheChapterPageOpens()
	{
		string data = NewData();
		string o = Run("cp03_062", Start + Win + "wait 3;show;press share_weixin;wait 3;show", data);
		Assert.Contains("ShareUI/share_weixin pos=(-1, -1.5) sprite=mm_but_f", o);
		Assert.Contains("[ShareSDK] share Facebook", o);
		// The shared image is the screenshot saved as screen.png in the run's data folder.
		Assert.Contains("image=" + data + "/screen.png", o);
		Assert.Contains("behavior_FirstShareFacebookKey_cp03_062", o);
		Assert.Contains("[scene] load zhangjie", o);
		// The leading newline matches a top-level object named black, not a child path ending in
		// black. Alpha 0 means the fade has cleared after the chapter page loads.
		Assert.Contains("\nblack pos=(0, 0) sprite=none alpha=0", o.Substring(o.LastIndexOf("[scene] load zhangjie")));
	}
}
