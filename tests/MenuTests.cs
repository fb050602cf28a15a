// The boot, the menus and the session end, played through the host with typed input.
using System;
using System.IO;
using System.Text.RegularExpressions;
using static HostRun;

public class MenuTests
{
	/// <summary>
	/// Twelve seconds after pressing LoginButton covers the whole boot chain through to its last
	/// scene load.
	/// </summary>
	const string Login = "wait 1;press LoginButton;wait 12";

	[Fact]
	public void LoginBootsFreshPlayerIntoOpeningCutscene()
	{
		string data = NewData();
		string o = Run("login", Login, data);
		Assert.Contains("[Android] call login", o);
		Assert.Contains("[scene] load anull", o);
		Assert.Contains("behavior_GameLoading", o);
		Assert.Contains("action=RoleReg", o);
		Assert.Contains("[scene] load begin", o);
		Assert.Contains("[scene] load kaichangdonghua_01", o);
		// The boot caches the fetched config as data.txt and an image as 301.png in the data
		// folder.
		Assert.True(File.Exists(Path.Combine(data, "data.txt")) && File.Exists(Path.Combine(data, "301.png")));
		Assert.Contains("[TalkingData] OnEnd", o);
		// A second run on the same folder shows that the boot saved level 1: 13477 ^ 901 = 14112,
		// 14112 >> 4 = 882, and 882 - 881 = 1.
		Assert.Contains(User(data) + "uselevelchangekey = 13477", Run("anull", "prefs", data));
	}

	[Fact]
	public void BootGetsPastAConfigWithNoLockedLevelsAndPastABrokenCachedOne()
	{
		string data = NewData(), cache = Path.Combine(data, "data.txt");
		string config = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(StandInServers).Assembly.Location), "Servers", "adconfig.json"));
		// Serves the config with its lock list "3-6-9" emptied, to test a config with no locked
		// levels.
		StandInServers.ServeConfig(config.Replace("\"3-6-9\"", "\"\""));
		string o, again;
		// The first run fetches the edited config; the second boots from the cached copy. The
		// finally block puts the default config back even if a run throws.
		try { o = Run("login", Login, data); again = Run("login", Login, data); }
		finally { StandInServers.ServeConfig(null); }
		Assert.Contains("json readed", o);
		Assert.Contains("[scene] load kaichangdonghua_01", again);
		// A truncated cache must not stop the boot; the next fetch rewrites it with the default
		// config, whose lock list is back.
		File.WriteAllText(cache, "{");
		Assert.Contains("[scene] load kaichangdonghua_01", Run("login", Login, data));
		Assert.Contains("\"3-6-9\"", File.ReadAllText(cache));
	}

	[Fact]
	public void SavedProgressAboveTwoReachesMainMenuAndANewDayTheNotice()
	{
		string o = Run("login", Login, Saved(13));
		Assert.Contains("[scene] load zhujiemian", o);
		Assert.DoesNotContain("kaichangdonghua_01", o);
		// Day % 28 + 1 is never today's day number; for example, the 28th gives 1 and the 5th
		// gives 6. The saved day therefore always differs from today, which opens the notice.
		o = Run("login", Login, Saved(13, ("CurrentDayKeya", DateTime.Now.Day % 28 + 1)));
		Assert.Contains("[scene] load gonggao", o);
	}

	[Fact]
	public void LogoLoadsBeginAfterFourSeconds()
	{
		// The dump at 3.9 s is still the logo scene; begin has loaded by 4.1 s.
		string o = Run("logo", "wait 3.9;show;wait 0.2");
		Assert.DoesNotContain("BeginScene", o);
		Assert.Contains("[scene] load begin", o);
	}

	[Fact]
	public void NoticeShowsTheDaysStoryAboutAndBack()
	{
		string o = Run("gonggao", "wait 1;show;press CommentButton;wait 1;press AboutButton;key Escape;wait 1");
		// With nothing saved, the notice shows story 001; the second run, with GOngGaoDayKey 14,
		// shows story 014.
		Assert.Contains("pinglun_miaoshu pos=(0, 0.5) sprite=gonggao_story_001_english", o);
		Assert.Contains("sprite=gonggao_daixu_english", o);
		Assert.Contains("[OpenURL] https://itunes.apple.com/app/idYOUR_APP_ID", o);
		Assert.Contains("[OpenURL] http://studio.example", o);
		Assert.Contains("[scene] load zhujiemian", o);
		o = Run("gonggao", "wait 1;show", Saved(3, ("GOngGaoDayKey", 14)));
		Assert.Contains("sprite=gonggao_story_014_english", o);
		Assert.Contains("sprite=gonggao_ganxie_english", o);
	}

	[Theory]
	[InlineData("playbtn", "zhangjie")]
	[InlineData("loginOutBtn", "muti_language")]
	[InlineData("gonggaoGameObj", "gonggao")]
	[InlineData("musicbtn", "music_jiemian")]
	public void MainMenuButtonsLoadTheirScene(string button, string scene)
	{
		// Saved(13) gives progress beyond the first chapters, so the main menu opens without the
		// first-time flow.
		string o = Run("zhujiemian", "wait 2;press " + button + ";wait 1;prefs", Saved(13));
		Assert.Contains("[scene] load " + scene, o);
		if (button == "playbtn") Assert.Contains("behavior_StartAction", o);
		if (button == "musicbtn") Assert.Contains("ClickMusicLevelKey = 3", o);
	}

	[Fact]
	public void MainMenuSharesByLanguagePingsOnceAndBackExits()
	{
		// Escape is pressed twice after playbtn opens the chapter page, yet exactly one exit call
		// may appear. The LoveServer ping counts once for the whole run.
		string o = Run("zhujiemian", "wait 1;press twitter;press facebook;press fbShare;press playbtn;wait 1;key Escape;wait 1;key Escape");
		Assert.Contains("[ShareSDK] share Twitter", o);
		Assert.Contains("[ShareSDK] share Facebook", o);
		Assert.Equal(1, Count(o, "LoveServer/index.php?device_id=u"));
		Assert.Equal(1, Count(o, "[Android] call exit"));
		// A null data folder means a fresh one; the language comes from GAME_LANGUAGE.
		o = Run("zhujiemian", "wait 1;show;press weixin", null, "ChineseSimplified");
		Assert.Contains("logoChina", o);
		Assert.Contains("[ShareSDK] share WeChatMoments", o);
	}

	[Fact]
	public void LanguageChoiceIsSavedAndLocalisesLaterScenes()
	{
		string data = Saved(3);
		// language6 is picked, then Escape leaves the language scene; prefs shows the stored
		// choice.
		string o = Run("muti_language", "wait 1;press language6;show;key Escape;wait 1;show;prefs", data);
		Assert.Contains("language6/tick6", o);
		Assert.Contains("langeuagaeKey = 6", o);
		Assert.Contains("[Android] call IsChineseChange true", o);
		Assert.Contains("logoChina", o);
		// The saved choice also reaches a later run on the same folder.
		Assert.Contains("sprite=about us_pinglun_China", Run("zhangjie_aboutme", "wait 1;show", data));
	}

	[Fact]
	public void ChapterOnItsPageWithProgressPlaysItsCutscene()
	{
		// Five seconds lets the chapter page settle on chapter 3's page before it is pressed.
		string o = Run("zhangjie", "wait 5;show;press chapter3;wait 1", Saved(13));
		Assert.Contains("musicButton/musicEffect", o);
		Assert.Contains("behavior_FirstOpenChapter3", o);
		Assert.Contains("[scene] load kaichangdonghua_03", o);
	}

	[Fact]
	public void SwipeMovesAPageAndALockedChapterDoesNothing()
	{
		// A swipe of 600 px leftwards moves one page, which centres chapter2.
		string o = Run("zhangjie", "wait 1;swipe 900 360 300 360;wait 1;show;press chapter2;wait 1");
		Assert.Contains("ScrollView/chapter2 pos=(0, 0)", o);
		Assert.Contains("ScrollView/chapter2/lock", o);
		// The only load is the host's start, so pressing the locked chapter2 loaded nothing.
		Assert.Equal(1, Count(o, "[scene] load"));
	}

	[Fact]
	public void FirstVisitScrollsToTheNewPageAndRevealsIt()
	{
		string data = NewData();
		var level = new System.Collections.Generic.Dictionary<string, string> { ["device_id"] = User(data), ["level"] = "13" };
		new System.Net.Http.HttpClient().PostAsync(Url + "/LoveServer/strageServerAndroidSuper.php?m=finishLevel",
			new System.Net.Http.FormUrlEncodedContent(level)).Result.EnsureSuccessStatusCode();
		string o = Run("login", Login + ";press playbtn;wait 1;show", data);
		Assert.Contains("[scene] load zhujiemian", o);
		Assert.Contains("SceneManager.start.scrollToPage.lockint > 0", o);
		Assert.Contains("Update.Globel.lockint = 1", o);
		Assert.Contains("ScrollView/chapter1 pos=(0, 0)", o);
		Assert.DoesNotContain("chapter1/lock", o);
		// The leading newline matches only a top-level mask object; none may remain once the page
		// is revealed.
		Assert.DoesNotContain("\nmask", o);
	}

	[Theory]
	[InlineData("homeButton", "zhujiemian")]
	[InlineData("helpButton", "teaching2")]
	[InlineData("musicButton", "music_jiemian")]
	public void ChapterPageButtonsLoadTheirScene(string button, string scene)
	{
		Assert.Contains("[scene] load " + scene, Run("zhangjie", "wait 1;press " + button + ";wait 1"));
	}

	[Fact]
	public void MoreGamesShowTheConfigsTilesOpenOneAndGoBack()
	{
		string data = NewData();
		// A run on begin fetches and caches the config that the more-games scenes read.
		Run("begin", "wait 1", data);
		string o = Run("Moregame1", "wait 1;show;press MoreAD1(Clone);press close;wait 1", data);
		Assert.Contains("read self", o);
		Assert.Contains("MoreAD0(Clone) pos=(0.44, 1.53)", o);
		Assert.Contains("MoreAD2(Clone)", o);
		Assert.Contains("[OpenURL] http://store.example/app/302", o);
		Assert.Contains("[scene] load zhujiemian", o);
		// A config with two more-games: their tiles on either layout.
		string cache = Path.Combine(data, "data.txt");
		// Drops the {"t_id": 302 …}, entry with its trailing comma from the cached config, leaving
		// two more-games. MoreAD1 then stands for the next entry.
		File.WriteAllText(cache, Regex.Replace(File.ReadAllText(cache), "\\{\"t_id\": 302[^}]*\\},", ""));
		foreach (string scene in new[] { "Moregame0", "Moregame1" })
		{
			o = Run(scene, "wait 1;show", data);
			Assert.Contains("MoreAD1(Clone)", o);
			Assert.DoesNotContain("[exception]", o);
		}
	}

	[Fact]
	public void ExitDialogShowsCancelsAndSignsOut()
	{
		string o = Run("zhujiemian", "wait 1;send ExitUI ShowExitUI English;show;press Cancel;show;send ExitUI ShowExitUI Fanti;press Sure");
		// Only the first dump, taken before Cancel, holds the English dialog; the Fanti one is
		// opened afterwards and confirmed with Sure.
		Assert.Equal(1, Count(o, "ExitUI/ExitUI_english/Sure"));
		Assert.Contains("action=RoleLogout", o);
		Assert.Contains("[Android] call YouzusdkFinsh", o);
	}

	[Fact]
	public void AboutLikeOpensTheStoreAndCloseGoesToChapters()
	{
		string o = Run("zhangjie_aboutme", "wait 1;press pingjia_yes;press closeButton;wait 1");
		Assert.Contains("[OpenURL] https://itunes.apple.com/app/idYOUR_APP_ID", o);
		Assert.Contains("[scene] load zhangjie", o);
	}

	[Fact]
	public void MenuMusicAndClicksOnlyWithSoundOn()
	{
		string o = Run("gonggao", "wait 1;key Escape;wait 1;press setbtn;show;press playbtn;wait 1;press homeButton;wait 1");
		// The main menu loads twice (after Escape and after homeButton), yet its music may play
		// only once.
		Assert.Equal(1, Count(o, "[audio] play menu_music"));
		Assert.True(o.IndexOf("[audio] play menu_music") > o.IndexOf("[scene] load zhujiemian"));
		Assert.Contains("setbtn/soundoff", o);
		// Two clicks are expected over the three presses, and the soundoff child shows that setbtn
		// turned the sound off.
		Assert.Equal(2, Count(o, "[audio] play button_click"));
	}
}
