// The boot and menu scenes as the game's scenes hold them: each object its scripts find by name, their
// inspector fields and their buttons' messages (names of the scene contract in the notes on src/);
// the objects anull keeps across scenes; the resources these scripts load.
using UnityEngine;
using static SceneKit;

public static class MenuScenes
{
	/// <summary>
	/// Set on the first Register call, so the resources are registered once per run however many
	/// scenes are built.
	/// </summary>
	static bool registered;

	public static bool Build(string name)
	{
		// Register runs before the switch, so the menu resources exist even when the name matches
		// no menu scene and Scenes.Build goes on to the level and story builders.
		Register();
		switch (name)
		{
			case "login": Login(); return true;
			// Beginnull gets the opaque fade sprite; Kept then adds the objects that stay across
			// scenes.
			case "anull": Obj("Beginnull").AddComponent<Beginnull>().black = Black(); Kept(); return true;
			case "begin": Begin(); return true;
			case "logo": Obj("LogoLogic").AddComponent<LogoLogic>(); return true;
			case "gonggao": Gonggao(); return true;
			case "zhujiemian": MainMenu(); return true;
			case "muti_language": Language(); return true;
			case "zhangjie": Chapters(); return true;
			case "zhangjie_aboutme": About(); return true;
			case "Moregame0": case "Moregame1": MoreGames(); return true;
			// Returning false lets Scenes.Build try LevelScenes, then StoryScenes, with the same
			// name.
			default: return false;
		}
	}

	/// <summary>The objects anull keeps across scenes, each with what it needs (UIMusicLogic is BgMusicController).</summary>
	public static void Kept()
	{
		GameObject go = Obj("PayScripts");
		PayScripts pay = go.AddComponent<PayScripts>();
		pay.language = "";
		pay.buyUI = BuyUI();
		pay.freeUI = FreeUI();
		// The pass prompt is a prefab with a sprite on its root and a "tishi_text" sprite child.
		pay.guoguantishi = Prefab("guoguantishi");
		Sprite(pay.guoguantishi);
		Sprite("tishi_text", "blank", pay.guoguantishi);
		pay.musicChapter1 = new AudioClip[1];
		pay.musicChapter2 = new AudioClip[1];
		pay.musicChapter3 = new AudioClip[1];
		pay.musicChapter4 = new AudioClip[1];
		pay.musicChapter5 = new AudioClip[1];
		go = Obj("ButtonSoundController");
		Audio(go, "button_click");
		go.AddComponent<ButtonSoundController>();
		go = Obj("BgMusicController");
		// The menu music loops, unlike the one-shot button click above it.
		Audio(go, "menu_music").loop = true;
		go.AddComponent<BgMusicController>();
	}

	/// <summary>The walkthrough's buy dialog (GonglveScript, BuyScript find its parts by name).</summary>
	static GameObject BuyUI()
	{
		GameObject ui = Prefab("BuyUI");
		Sprite(ui);
		ui.AddComponent<BuyScript>();
		// "buytext" is placed at the same local spot (0.9, -1) as the Buy button, so the label
		// sits over the button.
		Button("Buy", null, "Buy", ui, 0.9f, -1f);
		Button("cancle_buy", null, "Cancel", ui, -0.9f, -1f);
		Sprite("neirong", "blank", ui, 0, 0.5f);
		Sprite("jiage_text", "blank", ui, 0, 0);
		Sprite("buytext", "blank", ui, 0.9f, -1f);
		return ui;
	}

	/// <summary>The walkthrough's free (rewarded ad) dialog.</summary>
	static GameObject FreeUI()
	{
		GameObject ui = Prefab("FreeUI");
		Sprite("bg", "blank", ui);
		Sprite("Free_neirong", "blank", ui);
		Button("FreeBtn", null, "ShowAd", ui);
		Sprite("FreeBtnTxt", "blank", ui);
		Button("cancle_free", null, "Cancel", ui, 1.5f, 1f);
		return ui;
	}

	static void Register()
	{
		if (registered) return;
		registered = true;
		// For example, i = 2 registers a clip named "chapter2_music" under the path
		// "chapter2/chapter2_music".
		for (int i = 1; i <= 5; i++) Resources.Register("chapter" + i + "/chapter" + i + "_music", Clip("chapter" + i + "_music"));
		for (int i = 0; i < 3; i++)
		{
			// Three more-games ads, MoreAD0 to MoreAD2; order takes the loop index, so each ad
			// knows its slot.
			GameObject ad = Resource("MoreGame/MoreAD" + i);
			ad.AddComponent<SpriteRenderer>();
			Button(ad, null, "Load");
			RXAd rx = ad.AddComponent<RXAd>();
			rx.type = RecommandType.RecommandTypeMore;
			rx.order = i;
		}
		// Each start ad has an "open" child at its centre and a "close" child offset by (2, 1.5),
		// each with its own button and script.
		foreach (string n in new[] { "StartAD", "StartAD1" })
		{
			GameObject ad = Resource("MoreGame/" + n);
			ad.AddComponent<SpriteRenderer>();
			Button(ad, null, "Load");
			ad.AddComponent<RXAd>().type = RecommandType.RecommandTypeGameStart;
			GameObject open = Obj("open", ad);
			open.AddComponent<SpriteRenderer>();
			Button(open, null, "Open");
			open.AddComponent<RXOpen>();
			GameObject close = Obj("close", ad, 2f, 1.5f);
			close.AddComponent<SpriteRenderer>();
			Button(close, null, "Close");
			close.AddComponent<RXClose>();
		}
		// Both dialogs get the same four sprites: a root sprite plus "text", "share" and "close"
		// children.
		foreach (string n in new[] { "ShareLockLevelUIC", "ShareLockLevelUIO" })
		{
			GameObject ui = Resource("MoreGame/" + n);
			Sprite(ui);
			Sprite("text", "blank", ui);
			Sprite("share", "blank", ui);
			Sprite("close", "blank", ui);
		}
		GameObject share = Resource("MoreGame/ShareController");
		share.AddComponent<cn.sharesdk.unity3d.ShareSDK>();
		// Kept across scenes, as RXMoreJson keeps its MoreGame object: the share controller stays for the whole run.
		share.AddComponent<TimeGameObject>();
	}

	static void Login()
	{
		GameObject logic = Obj("LoginLogic");
		LoginLogic login = logic.AddComponent<LoginLogic>();
		login.loginObj = Obj("loginObj");
		// The button is parented under loginObj, so it is shown and hidden with that object while
		// sending startLogin to the LoginLogic object.
		Button("LoginButton", logic, "startLogin", login.loginObj);
	}

	static void Begin()
	{
		GameObject go = Obj("BeginScene");
		Audio(go, "begin_sound");
		BeginScene begin = go.AddComponent<BeginScene>();
		begin.bg = Obj("bg").AddComponent<SpriteRenderer>();
		// The background and the fade sprite both start at alpha 0.
		begin.bg.color = new Color(1f, 1f, 1f, 0f);
		begin.black = Black();
		begin.black.color = new Color(1f, 1f, 1f, 0f);
	}

	static void Gonggao()
	{
		GameObject logic = Obj("GonggaoLogic");
		logic.AddComponent<GonggaoLogic>();
		Sprite("pinglun_miaoshu", "blank", null, 0, 0.5f);
		Sprite("daixu", "blank", null, 0, -2f);
		Button("CommentButton", logic, "clickWriteComment", null, -4f, -3f);
		Button("AboutButton", logic, "clickAboutMe", null, 4f, -3f);
		Black();
	}

	static void MainMenu()
	{
		GameObject go = Obj("MainMenu");
		MainMenu m = go.AddComponent<MainMenu>();
		m.black = Black();
		m.logo = Sprite("logo", "blank", null, 0, 2f);
		m.logoChina = Sprite("logoChina", "blank", null, 0, 2f);
		// Every menu button targets go, the object carrying the MainMenu script, so the messages
		// land on it.
		m.playbtn = Button("playbtn", go, "StartGame", null, 0, -0.5f);
		m.setbtn = Button("setbtn", go, "PlaySound", null, -1.94f, -2.32f);
		m.soundon = Sprite("soundon", "blank", m.setbtn);
		// Only one of the two sound icons is active at the start: soundon shows and soundoff is
		// switched off.
		m.soundoff = Off(Sprite("soundoff", "blank", m.setbtn));
		m.musicbtn = Button("musicbtn", go, "gotoMusic", null, -0.65f, -2.32f);
		m.musicJiesuo = Sprite("musicJiesuo", "blank", m.musicbtn);
		m.loginOutBtn = Button("loginOutBtn", go, "PlayMore", null, 0.65f, -2.32f);
		// Chinese shows weixin and weibo, other languages facebook (its sub-menu) and twitter, on the same two messages.
		m.weixin = Button("weixin", go, "shareToWeixin", null, 1.94f, -2.32f);
		m.weibo = Button("weibo", go, "shareToWeibo", null, 3.23f, -2.32f);
		m.facebook = Button("facebook", go, "shareToWeixin", null, 1.94f, -2.32f);
		m.twitter = Button("twitter", go, "shareToWeibo", null, 3.23f, -2.32f);
		m.shareMask = Sprite("shareMask");
		// The facebook sub-menu is a prefab, so its three buttons exist only in copies made by
		// Instantiate.
		m.facebookSubMenu = Prefab("facebookui");
		Button("fbShare", null, "fbShare", m.facebookSubMenu, -1f, 0);
		Button("fbYaoqing", null, "fbYaoqing", m.facebookSubMenu, 0, 0);
		Button("fbZan", null, "fbZan", m.facebookSubMenu, 1f, 0);
		m.gonggaoGameObj = Button("gonggaoGameObj", go, "gonggao", null, 4.5f, 2f);
		// The notice button also carries a SkeletonAnimation, kept in gonggaoAnimation.
		m.gonggaoAnimation = m.gonggaoGameObj.AddComponent<SkeletonAnimation>();
		GameObject exit = Obj("ExitUI");
		exit.AddComponent<ExitUIControl>();
		// One panel per language, all switched off; their Sure and Cancel buttons message the
		// ExitUI object that holds ExitUIControl.
		foreach (string l in new[] { "ExitUI_chinese", "ExitUI_fanti", "ExitUI_english" })
		{
			GameObject panel = Off(Sprite(l, "blank", exit));
			Button("Sure", exit, "Sure", panel, -1f, -1f);
			Button("Cancel", exit, "Cancel", panel, 1f, -1f);
		}
	}

	static void Language()
	{
		GameObject go = Obj("LanguageLogic");
		LanguageLogic l = go.AddComponent<LanguageLogic>();
		l.languageGougou = new GameObject[14];
		for (int i = 0; i < 14; i++)
		{
			// The buttons fill a grid four wide, 3 apart in x and 1.2 apart in y; for example, i =
			// 5 lands at column 1, row 1, at (-1.5, 1.2), and i = 13 at (-1.5, -1.2).
			GameObject b = Button("language" + i, go, "SwitchLanguage" + i, null, -4.5f + 3f * (i % 4), 2.4f - 1.2f * (i / 4));
			// Tick i sits under button i and is stored at index i, so SwitchLanguage i and
			// languageGougou[i] refer to the same entry.
			l.languageGougou[i] = Sprite("tick" + i, "blank", b);
		}
		Black();
	}

	static void Chapters()
	{
		GameObject go = Obj("SceneManager");
		SceneManager m = go.AddComponent<SceneManager>();
		m.homeButton = Button("homeButton", go, "Back", null, -5.5f, 3f);
		m.helpButton = Button("helpButton", go, "Howtoplay", null, 5.5f, 3f);
		m.musicButton = Button("musicButton", go, "gotoMusic", null, 4.3f, 3f);
		m.black = Black();
		// The chapter screen's fade sprite starts transparent and gets a BoxCollider.
		m.black.color = new Color(0f, 0f, 0f, 0f);
		m.black.gameObject.AddComponent<BoxCollider>();
		// The mask, the unlock path and the music effect all start switched off.
		m.mask = Off(Sprite("mask"));
		m.jiesuoPathPrefabs = Off(Sprite("jiesuoPathPrefabs"));
		m.musicEffect = Off(Sprite("musicEffect", "blank", m.musicButton));
		m.logo = Sprite("logo", "blank", null, 0, 3f);
		m.logoChina = Sprite("logoChina", "blank", null, 0, 3f);
		GameObject scroll = Obj("ScrollView");
		m.scrollView = scroll.AddComponent<ScrollViewLogic>();
		// The scroll view keeps a reference back to the SceneManager that holds it.
		m.scrollView.manager = m;
		string[] messages = { "aboutMe", "Chapter1", "Chapter2", "Chapter3", "Chapter4", "Chapter5" };
		m.chapters = new GameObject[6];
		m.huanbans = new tk2dSprite[6];
		for (int i = 0; i < 6; i++)
		{
			// The pages line up along x, 4.8 apart, under ScrollView; page 0 sends aboutMe and
			// page i sends Chapter i, so i = 3 sits at x = 14.4 and sends Chapter3.
			GameObject page = Button("chapter" + i, go, messages[i], scroll, 4.8f * i, 0);
			m.chapters[i] = page;
			Off(Sprite("page", "blank", page));
			Sprite("lock", "blank", page);
			// Sprite(GameObject) returns the tk2dSprite already on the new child, so huanbans[i]
			// is that child's sprite.
			m.huanbans[i] = Sprite(Sprite("huanban" + i, "blank", page));
		}
	}

	static void About()
	{
		GameObject go = Obj("AppComment");
		AppComment a = go.AddComponent<AppComment>();
		// The inner Sprite and Button calls have already added a tk2dSprite, and the outer Sprite
		// call reuses it rather than adding a second.
		a.txtSprite = Sprite(Sprite("pingjia_neirong", "blank", null, 0, 0.5f));
		a.btnSprite = Sprite(Button("pingjia_yes", go, "dianzan", null, 0, -1.5f));
		Button("closeButton", go, "closeScene", null, 5.5f, 3f);
		Black();
	}

	static void MoreGames()
	{
		GameObject go = Obj("MoreGameManager");
		go.AddComponent<MoreGameManager>();
		// A close button at the top right, under the manager object, with a null message target
		// and an RXClose script.
		GameObject close = Obj("close", go, 5.5f, 3f);
		Button(close, null, "Close");
		close.AddComponent<RXClose>();
	}
}
