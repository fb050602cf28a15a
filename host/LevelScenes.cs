// The level scenes (cp0X_..) as the game's scenes hold them: each object GameController, TouchMoveController,
// GonglveScript, the pieces' scripts, CameraController, SoundController, ChapterAnimation and the decorations
// find by name, their inspector fields and their buttons' messages (scene contract in the notes on src/).
// One made-up layout (input, not the game's levels) serves every level; its walkthrough prefab, the
// "raiders" line that replays it, "gonglvTitle" and the "Pause" prefab are resources.
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using static SceneKit;

public static class LevelScenes
{
	// The layout in tiles (col, row): a floor on row 2 with a spike in its gap at col 14, the left heart on
	// the floor at (10,3), the right heart on a ledge tile (13,3) at (13,4), the left hand at (8,3), the
	// right hand above the middle at (12,5), a screw resting on the floor at (18,3).
	// Winning: left hand right twice (left heart to 11), right hand right, right, down, left (right heart
	// off the ledge to 12,4; it falls to (12,3) and wins as it lands). Losing: right hand down, then right
	// pushes the right heart off the ledge; it falls onto the spike. Aside: a bubble at (7,4) bursts when
	// the left hand (up first) pushes it left onto the spike at (6,4).
	static readonly int[] HandTiles = { 8, 3, 12, 5 };
	static readonly int[] HeartTiles = { 10, 3, 13, 4 };
	static readonly int[] SpikeTile = { 14, 2 };
	static readonly int[] ScrewTile = { 18, 3 };
	// The same solution for the walkthrough: "hand-direction" steps, 1 up, 2 right, 3 down, 4 left.
	const string Solution = "0-2;0-2;1-2;1-2;1-3;1-4;";
	const string Walkthrough = "gonglve_layout";

	internal static readonly Vector3 Origin = new Vector3(-5.8f, -3.2f, 0f);
	static tk2dTileMap grid;
	static tk2dSpriteCollectionData digits;
	static bool registered;

	public static bool Build(string name)
	{
		int level = Level(name);
		if (level == 0) return false;
		Register();
		Level(level);
		return true;
	}

	/// <summary>The level number of a level scene's name (chapters 1-3 cp0C_0Y2, 4-5 cp0C_0Y), else 0.</summary>
	static int Level(string name)
	{
		if (name.Length < 7 || !name.StartsWith("cp0")) return 0;
		int c = name[3] - '0', y = name[6] - '0';
		if (c < 1 || c > 5 || y < 1 || y > 6) return 0;
		return name == "cp0" + c + "_0" + y + (c <= 3 ? "2" : "") ? (c - 1) * 6 + y : 0;
	}

	static void Level(int level)
	{
		Cameras(true);
		Board b = new Board();
		b.Floor(2, 6, 13);
		b.Floor(2, 15, 20);
		b.Floor(3, 13, 13);
		b.Hand("hand_dingwei_left", HandTiles[0], HandTiles[1]);
		b.Hand("hand_dingwei_right", HandTiles[2], HandTiles[3]);
		b.Heart("taoxin_left", HeartTiles[0], HeartTiles[1]);
		b.Heart("taoxin_right", HeartTiles[2], HeartTiles[3]);
		b.Piece("dici", SpikeTile[0], SpikeTile[1], TargetType.Dici);
		GameObject bubble = b.Piece("qipao", 7, 4, TargetType.Qipao).gameObject;
		bubble.AddComponent<OtherMove>();
		bubble.AddComponent<tk2dSpriteAnimator>().enabled = false;
		b.Piece("dici_left", 6, 4, TargetType.Dici);
		b.Piece("luosi", ScrewTile[0], ScrewTile[1], TargetType.Luosi).gameObject.AddComponent<FreeDown>();
		b.Done();
		// Decorations: a bird that flies up where a hand passes, a tree that grows where a hand passes, the timer.
		BirdAnimation bird = Obj("bird", b.all).AddComponent<BirdAnimation>();
		bird.col = 9;
		bird.row = 3;
		bird.transform.position = At(9, 3);
		Off(Sprite("bird_fly", "blank", bird.gameObject));
		GameObject tree = Sprite("tree", "blank", b.all);
		tree.transform.position = At(13, 5);
		tree.AddComponent<tk2dSpriteAnimator>();
		TreeAnimation t = tree.AddComponent<TreeAnimation>();
		t.col = 13; t.row = 5;
		tree.AddComponent<TreeSound>().treesound = Audio(tree, "tree_sound");
		GameObject timer = Obj("TimeBar", null, 0, 3.2f);
		timer.AddComponent<tk2dUIProgressBar>();
		timer.AddComponent<TimeController>().AllGameTime = 300f;
		Sprite("tint", "blank", null, 0, 2.6f);
		Black().color = new Color(0f, 0f, 0f, 0f);
		TitleCard("cd_name_" + ((level - 1) / 6 + 1));

		// TouchMoveController with its pads, buttons (home, retry, walkthrough, photo) and share panel;
		// the scripts point the buttons at their targets. Buttons sit in the top fifth, where taps move no hand.
		Obj("TouchMoveController").AddComponent<TouchMoveController>();
		Obj("ShareMask").AddComponent<SpriteRenderer>();
		Audio(Obj("shareCapMusic"), "share_capture");
		Button("UIbutton_home", null, "BackHome", null, -5.5f, 3.2f);
		Button("UIbutton_fanhui", null, "ReStart", null, -4.5f, 3.2f);
		Badge(Button("UIbutton_usegonglvebutton", null, "OpenGL", null, 5.5f, 3.2f));
		Button("UIbutton_paizhao", null, "paizhao", null, 4.5f, 3.2f);
		GameObject share = Sprite("ShareUI");
		Button("share_cancel", null, "ShareClose", share, 2.5f, 3f);
		Button("share_weixin", null, "ShareToWeixin", share, -1f, -1.5f);
		Button("share_weibo", null, "ShareToWeibo", share, 1f, -1.5f);
		Sprite("share_paizhao_kuang", "blank", share);
		Obj("share_screenshot", share).AddComponent<SpriteRenderer>();
		Pad("center_ui_left", -3.2f);
		Pad("center_ui_right", 3.2f);
		Sprite("UIbutton_tips_02", "blank", null, 4.5f, 2.5f);

		// The walkthrough: GonglveScript with the level and its prefab, and the UI shown while it plays.
		GameObject gonglve = Obj("gonglve");
		GonglveScript gs = gonglve.AddComponent<GonglveScript>();
		gs.level = level;
		gs.glname = Walkthrough;
		GameObject ui = Obj("gonglveUI");
		Button("UIbutton_closegonglve", gonglve, "CloseGL", ui, 5.5f, 3.2f);
	}

	/// <summary>The walkthrough credit badge (UpdateGonglueUI): tens, ones and single digit.</summary>
	static void Badge(GameObject button)
	{
		GameObject badge = Obj("gonglve_count", button, 0.3f, 0.3f);
		for (int i = 0; i < 3; i++)
			Obj(i == 0 ? "tens" : i == 1 ? "ones" : "digit", badge).AddComponent<tk2dSprite>().SetSprite(digits, 0);
		badge.AddComponent<UpdateGonglueUI>();
	}

	/// <summary>"Main Camera" (orthographic, with SoundController and the level music) and "tk2dCamera"
	/// (with CameraController when the scene's end goes on to the next level).</summary>
	internal static Camera Cameras(bool cameraController)
	{
		GameObject cam = Obj("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 0f, -10f);
		Camera c = cam.AddComponent<Camera>();
		Audio(cam, "level_music").loop = true;
		cam.AddComponent<SoundController>();
		GameObject tk = Obj("tk2dCamera");
		tk.AddComponent<tk2dCamera>();
		if (cameraController) tk.AddComponent<CameraController>();
		return c;
	}

	/// <summary>A direction pad at (x, -1.1), i.e. screen (x*100+640, 250): children 0 and 1, each with the
	/// Left, Right, Up and Down highlights, switched off.</summary>
	internal static GameObject Pad(string name, float x)
	{
		GameObject pad = Sprite(name, "blank", null, x, -1.1f);
		Arrows(Obj("light", pad));
		Arrows(Obj("arrow", pad));
		return pad;
	}

	/// <summary>Four children Left, Right, Up, Down (tk2dSprites, off).</summary>
	internal static GameObject Arrows(GameObject parent)
	{
		foreach (string d in new[] { "Left", "Right", "Up", "Down" }) Off(Sprite(d, "blank", parent));
		return parent;
	}

	/// <summary>The title card (ChapterAnimation): background, icon and localised name; play starts when it ends.</summary>
	internal static void TitleCard(string nameKey)
	{
		GameObject card = Obj("chapter_title");
		card.AddComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 1f);
		Off(Sprite("icon", "blank", card)).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		Off(Sprite("name", "blank", card)).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		card.AddComponent<ChapterAnimation>().nameKey = nameKey;
	}

	/// <summary>A sprite collection of its own (e.g. digits, whose sprite ids are their values).</summary>
	internal static tk2dSpriteCollectionData Collection(string name, params string[] names)
	{
		tk2dSpriteCollectionData c = Prefab(name).AddComponent<tk2dSpriteCollectionData>();
		c.spriteNames.AddRange(names);
		return c;
	}

	/// <summary>Where a piece on tile (col, row) stands: the tile's corner plus 0.2, as TileMapPosition snaps.</summary>
	internal static Vector3 At(int col, int row)
	{
		if (grid == null)
		{
			grid = Prefab("grid").AddComponent<tk2dTileMap>();
			grid.origin = Origin;
		}
		return grid.GetTilePosition(col, row) + new Vector3(0.2f, 0.2f, 0f);
	}

	static void Register()
	{
		if (registered) return;
		registered = true;
		digits = Collection("digits", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9");
		Resources.Register("raiders", new TextAsset("1," + Solution + "\r"));
		Sprite(Resource("gonglvTitle"));
		GameObject pause = Resource("Pause");
		GameObject panel = Sprite("pause_panel", "blank", pause, 0, 2.8f);
		panel.AddComponent<PuaseButton>();
		Button(panel, panel, "Pause");

		// The walkthrough prefab: the layout again, played by GonglveGameController from "raiders" line 1.
		GameObject gl = Resource(Walkthrough);
		GameObject hands = Obj("hand", gl), pieces = Obj("zhujue", gl);
		for (int i = 0; i < 2; i++)
		{
			Tile(Sprite(i == 0 ? "hand_left" : "hand_right", "blank", hands), HandTiles[2 * i], HandTiles[2 * i + 1], TargetType.Dici)
				.gameObject.AddComponent<GonglveMove>().originDirection = Direction.Right;
			GameObject heart = Sprite(i == 0 ? "taoxin_left" : "taoxin_right", "blank", pieces);
			Tile(heart, HeartTiles[2 * i], HeartTiles[2 * i + 1], TargetType.Taoxin);
			heart.AddComponent<GLOtherMove>();
			heart.AddComponent<GLFreeDown>();
		}
		Tile(Sprite("dici", "blank", pieces), SpikeTile[0], SpikeTile[1], TargetType.Dici);
		Tile(Sprite("luosi", "blank", pieces), ScrewTile[0], ScrewTile[1], TargetType.Luosi).gameObject.AddComponent<GLFreeDown>();
		gl.AddComponent<GonglveGameController>().levelnumber = 1;
	}

	/// <summary>Puts the object on tile (col, row) with a TileMapPosition of that type.</summary>
	internal static TileMapPosition Tile(GameObject go, int col, int row, TargetType type)
	{
		go.transform.position = At(col, row);
		TileMapPosition t = go.AddComponent<TileMapPosition>();
		t.col = col;
		t.row = row;
		t.targrtType = type;
		return t;
	}
}

/// <summary>
/// A board: the tile map, "GameController" with its pieces and blocking tiles (mapJson, Tiled-style, 29 x 16),
/// "allobject" holding the pieces and the hands' trails, and the trail templates outside it (the walkthrough
/// clones them while allobject is hidden).
/// </summary>
internal class Board
{
	public readonly GameObject all;
	public readonly GameController gc;
	readonly int[,] tiles = new int[29, 16];
	readonly List<GameObject> hands = new List<GameObject>();
	readonly List<TileMapPosition> hearts = new List<TileMapPosition>();
	readonly List<TileMapPosition> pieces = new List<TileMapPosition>();

	public Board()
	{
		tk2dTileMap map = Obj("TileMap").AddComponent<tk2dTileMap>();
		map.origin = LevelScenes.Origin;
		all = Obj("allobject");
		Sprite("shoubi_dingwei_zhi", "blank", null, 0f, -6f);
		Sprite("shoubi_dingwei_wan", "blank", null, 0f, -6f);
		GameObject go = Obj("GameController");
		Audio(go, "level_sounds");
		gc = go.AddComponent<GameController>();
		gc.map = map;
		gc.clips = new[] { Clip("qipao_pop"), Clip("level_win"), Clip("level_fail") };
		gc.ef_taoxin = Obj("ef_taoxin");
		Off(Sprite("ef_taoxin_light", "blank", gc.ef_taoxin));
	}

	/// <summary>Blocking tiles on row from col a to col b.</summary>
	public void Floor(int row, int a, int b)
	{
		for (int c = a; c <= b; c++) tiles[c, row] = 1;
	}

	/// <summary>A hand (MoveController); its TileMapPosition's type is never read.</summary>
	public GameObject Hand(string name, int col, int row)
	{
		GameObject go = LevelScenes.Tile(Sprite(name, "blank", all), col, row, TargetType.Dici).gameObject;
		go.AddComponent<MoveController>().originDirection = Direction.Right;
		hands.Add(go);
		return go;
	}

	public TileMapPosition Heart(string name, int col, int row)
	{
		TileMapPosition t = Piece(name, col, row, TargetType.Taoxin);
		t.gameObject.AddComponent<OtherMove>();
		t.gameObject.AddComponent<FreeDown>();
		hearts.Add(t);
		return t;
	}

	public TileMapPosition Piece(string name, int col, int row, TargetType type)
	{
		TileMapPosition t = LevelScenes.Tile(Sprite(name, "blank", all), col, row, type);
		pieces.Add(t);
		return t;
	}

	/// <summary>Hands the pieces and the map's JSON (row 15 first) to GameController.</summary>
	public GameController Done()
	{
		StringBuilder s = new StringBuilder("{\"layers\":[{\"data\":[");
		for (int r = 15; r >= 0; r--)
			for (int c = 0; c < 29; c++)
				s.Append(tiles[c, r]).Append(r == 0 && c == 28 ? "" : ",");
		gc.mapJson = new TextAsset(s.Append("]}]}").ToString());
		gc.hands = hands.ToArray();
		gc.taoxin = hearts.ToArray();
		gc.targetGameObjects = pieces.ToArray();
		return gc;
	}
}
