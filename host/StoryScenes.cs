// The tutorial, cutscene, coming-soon and ending scenes as the game's scenes hold them: each object their
// scripts find by name, their inspector fields and their buttons' messages (scene contract in the notes on
// src/). Scenes no code names are named after their script: "DongHua5Controller", "GameEndTouchLogic".
using System.Collections.Generic;
using UnityEngine;
using static SceneKit;

public static class StoryScenes
{
	static tk2dSpriteCollectionData cards;

	public static bool Build(string name)
	{
		switch (name)
		{
			case "teaching1": Teaching(true); return true;
			case "teaching2": Teaching(false); return true;
			case "kaichangdonghua_03": DongHua3(); return true;
			case "kaichangdonghua_04": DongHua6(); return true;
			case "kaichangdonghua_05": DongHua4(); return true;
			case "DongHua5Controller": ComingSoon(); return true;
			case "GameEndTouchLogic": Ending(); return true;
			default: return false;
		}
	}

	/// <summary>
	/// teaching1 (Tech1Logic) and teaching2 (Tech2Logic): taps steer the hands as the scripted steps allow.
	/// teaching1: left up 2, right 4 (pushes the left heart to 14,7); right up 2, left 4 (pushes the right
	/// heart to 15,7, the right hand ending at 16,7): side by side, won. teaching2: left right 4, up (a wall
	/// stops it), right up, left 3 (pushes the lower heart from under the upper one, the hand holding it up),
	/// left left 2 and right 2 (back and forth), down, left 4 (pushes the upper heart onto the lower): won.
	/// </summary>
	static void Teaching(bool one)
	{
		Camera cam = LevelScenes.Cameras(false);
		Board b = new Board();
		GameObject left, right;
		if (one)
		{
			b.Floor(6, 13, 16);
			left = b.Hand("hand_dingwei_left", 9, 5);
			right = b.Hand("hand_dingwei_right", 20, 5);
			b.Heart("taoxin_left", 13, 7);
			b.Heart("taoxin_right", 16, 7);
		}
		else
		{
			b.Floor(6, 8, 12);
			b.Floor(10, 14, 14);
			left = b.Hand("hand_dingwei_left", 10, 9);
			right = b.Hand("hand_dingwei_right", 13, 6);
			b.Heart("taoxin_up", 10, 8);
			b.Heart("taoxin_down", 10, 7);
			Obj("tech2");
		}
		GameController gc = b.Done();
		gc.techEndPos = Obj("techEndPos", null, 1f, 0f);
		Sprite("nanzhujue_dingwei", "blank", null, 1f, 0f);
		SpriteRenderer black = Black();
		Sprite("tint", "blank", null, 0, 2.6f);
		Sprite("direct", "blank", null, 0, 2.2f);
		GameObject[] pads = { LevelScenes.Pad("center_ui_left", -3.2f), LevelScenes.Pad("center_ui_right", 3.2f) };
		GameObject[] effects = { Obj("effect_left", pads[0]), Obj("effect_right", pads[1]) };
		foreach (GameObject e in effects) LevelScenes.Arrows(Obj("arrows", e));
		GameObject[] ranges = { LevelScenes.Arrows(Obj("fanwei_left", pads[0])), LevelScenes.Arrows(Obj("fanwei_right", pads[1])) };
		GameObject card = Obj("TeachingCard", null, 0, 3.3f);
		cards = cards ?? LevelScenes.Collection("teaching_cards", "jiaoxue_english", "jiaoxue_china");
		card.AddComponent<tk2dSprite>().SetSprite(cards, 0);
		card.AddComponent<BoxCollider>().enabled = false;
		card.AddComponent<TeachingScripts>();
		GameObject logic = Obj(one ? "Tech1Logic" : "Tech2Logic");
		if (one)
		{
			Tech1Logic t = logic.AddComponent<Tech1Logic>();
			t.lefthandDirect = pads[0]; t.righthandDirect = pads[1];
			t.lefthandEffect = effects[0]; t.righthandEffect = effects[1];
			t.lefthandFanwei = ranges[0]; t.righthandFanwei = ranges[1];
			t.uiObject = Button("UIbutton_home", logic, "BackHome", null, -5.5f, 3.2f);
			t.black = black;
			t.handleft = left; t.handright = right;
			t.directMask = Sprite("directMask");
			t.uiCamera = cam;
		}
		else
		{
			Tech2Logic t = logic.AddComponent<Tech2Logic>();
			t.lefthandDirect = pads[0]; t.righthandDirect = pads[1];
			t.lefthandEffect = effects[0]; t.righthandEffect = effects[1];
			t.lefthandFanwei = ranges[0]; t.righthandFanwei = ranges[1];
			t.home = Off(Button("home", gc.gameObject, "BackHome", null, -5.5f, 3.2f));
			t.black = black;
			t.handleft = left; t.handright = right;
			t.uiCamera = cam;
		}
	}

	/// <summary>kaichangdonghua_03: a path tween brings the lead in, then the scene's animation; then cp03_*.</summary>
	static void DongHua3()
	{
		GameObject go = Obj("DongHua3Controller");
		DongHua3Controller d = go.AddComponent<DongHua3Controller>();
		d.nanzhujiao = Off(Sprite("nanzhujiao", "blank", null, -1f, -1f));
		d.ani = Off(Obj("ani"));
		Sprite("ani_nan", "blank", d.ani, -1f, 0f);
		Sprite("ani_nv", "blank", d.ani, 1f, 0f);
		d.path1 = Path("path1", "zhiying_path_02", 3f);
		d.path2 = Sprite("path2", "blank", null, 2f, -1f);
		Story(go, d.black = Black(), "juqing_wenzi_005", "juqing_wenzi_006");
		d.skipBtn = Button("skip", go, "passAnimation", null, 5.5f, 3.2f);
	}

	/// <summary>kaichangdonghua_04: the Animator plays the scene; its clip raises Showyinfu and AnimationEnd.</summary>
	static void DongHua6()
	{
		GameObject go = Obj("DongHua6Controller");
		Animator animator = go.AddComponent<Animator>();
		animator.enabled = false;
		ClipEvents clip = go.AddComponent<ClipEvents>();
		clip.animator = animator;
		clip.times = new[] { 3f, 8f };
		clip.events = new[] { "Showyinfu", "AnimationEnd" };
		DongHua6Controller d = go.AddComponent<DongHua6Controller>();
		d.yinfu = Off(Sprite("yinfu", "blank", null, 1f, 1f));
		Story(go, d.black = Black(), "juqing_wenzi_007", "juqing_wenzi_008");
		d.skipBtn = Button("skip", go, "passAnimation", null, 5.5f, 3.2f);
	}

	/// <summary>kaichangdonghua_05: the lead dies (Zhujiao4Color fades him), the spirit comes along the paths.</summary>
	static void DongHua4()
	{
		GameObject go = Obj("DongHua4Controller");
		DongHua4Controller d = go.AddComponent<DongHua4Controller>();
		d.nvzhujiao = Sprite("nvzhujiao", "blank", null, 2f, -1f);
		d.nanzhujiao = Sprite("nanzhujiao", "blank", null, -2f, -1f);
		Zhujiao4Color fade = d.nanzhujiao.AddComponent<Zhujiao4Color>();
		fade.enabled = false;
		fade.tks = new[] { Sprite(d.nanzhujiao) };
		Off(Sprite("siwang", "blank", d.nanzhujiao));
		Sprite("nanzhujue_liang", "blank", d.nanzhujiao);
		d.path1 = Path("path1", "yingdao_path_01", 1f);
		d.path2 = Path("path2", "yingdao_path_02", 1f);
		d.path3 = Path("path3", "path_03", 1f);
		d.path4 = Path("path4", "jingling_chuxian", 1f);
		d.jingling = Obj("jingling", null, 0f, 1f);
		Off(Obj("jingling_body", d.jingling)).AddComponent<SkeletonAnimation>();
		Story(go, d.black = Black(), "juqing_wenzi_009", "juqing_wenzi_010");
		d.skipBtn = Button("skip", go, "passAnimation", null, 5.5f, 3.2f);
	}

	/// <summary>The coming-soon card (DongHua5Controller), over a board whose hands the arrow buttons still steer
	/// (YinDaoButton the left hand, MoveButton the right).</summary>
	static void ComingSoon()
	{
		LevelScenes.Cameras(false);
		Board b = new Board();
		b.Floor(2, 6, 20);
		GameObject hand = b.Hand("hand_dingwei_left", 8, 3);
		GameObject other = b.Hand("hand_dingwei_right", 18, 3);
		b.Done();
		GameObject go = Obj("DongHua5Controller");
		DongHua5Controller d = go.AddComponent<DongHua5Controller>();
		d.black = Black();
		d.comingsoonObj = Sprite("comingsoon", "blank", null, 0f, 1.5f);
		d.hand = hand;
		d.ctrl = Obj("ctrl", null, -4f, -2.5f);
		Direction[] dirs = { Direction.Left, Direction.Right, Direction.Up, Direction.Down };
		for (int i = 0; i < 4; i++)
		{
			GameObject button = Sprite("yindao_" + dirs[i], "blank", d.ctrl, -1.5f + i, 0f);
			button.AddComponent<BoxCollider>();
			YinDaoButton y = button.AddComponent<YinDaoButton>();
			y.target = hand;
			y.dir = dirs[i];
			button = Sprite("move_" + dirs[i], "blank", d.ctrl, 5.5f + i, 0f);
			button.AddComponent<BoxCollider>();
			MoveButton m = button.AddComponent<MoveButton>();
			m.target = other;
			m.dir = dirs[i];
		}
	}

	/// <summary>
	/// The ending (GameEndTouchLogic, EndController): after the title card, the left hand walks right along
	/// row 3 from (8,3); each of cols 9..14 shows its prompt; at (3,14) the lead changes, the other walks in,
	/// the camera's animation raises EndController.Show, the end card holds, then zhangjie_aboutme.
	/// </summary>
	static void Ending()
	{
		LevelScenes.Cameras(false);
		Board b = new Board();
		GameObject left = b.Hand("hand_dingwei_left", 8, 3);
		GameObject right = b.Hand("hand_dingwei_right", 20, 3);
		b.Done();
		SpriteRenderer black = Black();
		black.color = new Color(0f, 0f, 0f, 0f);
		LevelScenes.TitleCard("cd_name_6");
		GameObject go = Obj("GameEndTouchLogic");
		GameEndTouchLogic g = go.AddComponent<GameEndTouchLogic>();
		EndController end = go.AddComponent<EndController>();
		g.endContr = end;
		g.blackSprite = black;
		g.lefthand = left;
		g.righthand = right;
		g.leftbutton = LevelScenes.Pad("center_ui_left", -3.2f);
		g.rightbutton = LevelScenes.Pad("center_ui_right", 3.2f);
		g.tmp = left.GetComponent<TileMapPosition>();
		g.handSprite = new[] { Sprite(left), Sprite(right) };
		g.zhujue = Sprite("zhujue", "blank", null, 0f, 0f);
		g.nanSprites = new[] { Sprite(Sprite("nanzhujue", "blank", g.zhujue)) };
		g.nanSprites[0].color = new Color(1f, 1f, 1f, 100f / 255f);
		g.nanzhujueAnimator = g.zhujue.AddComponent<tk2dSpriteAnimator>();
		g.nanzhujueAnimator.enabled = false;
		g.siwang = Off(Sprite("siwang", "blank", g.zhujue));
		g.baowen = Sprite("baowen", "blank", g.zhujue);
		g.zhujueRight = Sprite("zhujue_right", "blank", null, 4f, 0f);
		g.rightMoveSpeed = 0.05f;
		g.shengli = Off(Sprite("shengli", "blank", null, 0f, 1f));
		g.zhuangjiParticle = Off(Obj("zhuangji")).AddComponent<ParticleSystem>();
		g.jiechuParticle = Off(Obj("jiechu")).AddComponent<ParticleSystem>();
		g.yindao = new List<GameObject>();
		for (int i = 0; i < 6; i++)
		{
			GameObject prompt = Prefab("yindao" + (i + 1));
			Sprite(prompt);
			prompt.AddComponent<yindao>().tuowei = Sprite("tuowei", "blank", prompt);
			Sprite("glow", "blank", prompt).AddComponent<DesSelf>();
			g.yindao.Add(prompt);
		}
		GameObject camAnim = Obj("camera_donghua");
		g.cameraDonghua = camAnim.AddComponent<Animator>();
		g.cameraDonghua.enabled = false;
		ClipEvents clip = camAnim.AddComponent<ClipEvents>();
		clip.animator = g.cameraDonghua;
		clip.receiver = go;
		clip.times = new[] { 2f };
		clip.events = new[] { "Show" };
		end.end = Sprite(Sprite("end_card"));
		end.end.color = new Color(1f, 1f, 1f, 0f);
		end.endParticle = Off(Obj("end_particle"));
		end.black = black;
	}

	/// <summary>An object at the left with a path tween (iTweenEvent) to the middle, and its child 0 (off).</summary>
	static iTweenEvent Path(string name, string tween, float time)
	{
		GameObject go = Obj(name, null, -5f, -1f);
		Off(Sprite(name + "_light", "blank", go));
		iTweenEvent e = go.AddComponent<iTweenEvent>();
		e.tweenName = tween;
		e.position = new Vector3(-1f, -1f, 0f);
		e.time = time;
		return e;
	}

	/// <summary>A cutscene's captions (JuqingLogic), its ambience (DonghuaSoundLogic) and a drifting leaf (PingPangAnimation).</summary>
	static void Story(GameObject go, SpriteRenderer black, string caption1, string caption2)
	{
		string[] keys = { caption1, caption2 };
		for (int i = 0; i < 2; i++)
		{
			JuqingLogic j = Sprite("caption" + (i + 1), keys[i], null, 0f, -2.8f).AddComponent<JuqingLogic>();
			j.waitTime = 1f + 6f * i;
			j.appearDuration = 1f;
			j.stayTime = 3f;
			j.disappearDuration = 1f;
		}
		DonghuaSoundLogic sound = go.AddComponent<DonghuaSoundLogic>();
		sound.treesound = Audio(go, "donghua_wind");
		sound.playDuration = 6f;
		GameObject leaf = Sprite("leaf", "blank", null, -4f, 3f);
		leaf.AddComponent<PingPangAnimation>().end = Obj("leaf_end", null, 4f, 2f).transform;
	}

	/// <summary>
	/// The clip an Animator plays, as the scene sets it: once the Animator is switched on, each animation
	/// event is sent to the receiver (or this object) at its time.
	/// </summary>
	class ClipEvents : MonoBehaviour
	{
		public Animator animator;
		public GameObject receiver;
		public float[] times;
		public string[] events;
		float t;
		int next;

		void Update()
		{
			if (!animator.enabled || next >= times.Length) return;
			t += Time.deltaTime;
			for (; next < times.Length && t >= times[next]; next++) (receiver ?? gameObject).SendMessage(events[next]);
		}
	}
}
