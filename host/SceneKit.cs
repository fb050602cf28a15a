// Small helpers the scene builders use to make objects: named objects, sprites of the shared sprite
// collection, buttons, sounds and prefabs. Art is a blank placeholder: a sprite is only its name.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class SceneKit
{
	static tk2dSpriteCollectionData sprites;

	/// <summary>
	/// The one sprite collection of the game: every sprite name the scripts set, i.e. every key and value of
	/// Globel's localisation tables (as Globel itself gives them, for each language index), and the names
	/// the scripts set directly.
	/// </summary>
	public static tk2dSpriteCollectionData Sprites
	{
		get
		{
			if (sprites != null) return sprites;
			List<string> names = new List<string> { "blank", "mm_but_shezhi", "mm_but_skip_china", "gonglv_btn_mask",
				"mm_but_weixin", "mm_but_weibo", "mm_but_f", "mm_but_w" };
			for (int i = -1; i < 14; i++)
				foreach (DictionaryEntry e in Globel.getLocalizableTable(i))
				{
					if (!names.Contains((string)e.Key)) names.Add((string)e.Key);
					if (!names.Contains((string)e.Value)) names.Add((string)e.Value);
				}
			sprites = Engine.Prefab(new GameObject("SpriteCollection")).AddComponent<tk2dSpriteCollectionData>();
			sprites.spriteNames.AddRange(names);
			return sprites;
		}
	}

	/// <summary>An object with that name at local position (x, y) under parent (or at the root).</summary>
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>The object, switched off.</summary>
	public static GameObject Off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	/// <summary>A tk2dSprite of the shared collection showing sprite (a name of the collection).</summary>
	public static tk2dSprite Sprite(GameObject go, string sprite = "blank")
	{
		tk2dSprite s = go.GetComponent<tk2dSprite>() ?? go.AddComponent<tk2dSprite>();
		s.SetSprite(Sprites, sprite);
		return s;
	}

	/// <summary>A new object with a tk2dSprite.</summary>
	public static GameObject Sprite(string name, string sprite = "blank", GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		Sprite(go, sprite);
		return go;
	}

	/// <summary>A tk2dButton (with a sprite unless it has one) that sends message to target when pressed.</summary>
	public static tk2dButton Button(GameObject go, GameObject target, string message)
	{
		if (go.GetComponent<tk2dSprite>() == null && go.GetComponent<SpriteRenderer>() == null) Sprite(go);
		tk2dButton b = go.AddComponent<tk2dButton>();
		b.targetObject = target;
		b.messageName = message;
		return b;
	}

	/// <summary>A new object with a button.</summary>
	public static GameObject Button(string name, GameObject target, string message, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		Button(go, target, message);
		return go;
	}

	/// <summary>A full-screen fade sprite (SpriteRenderer, opaque) named "black" unless named otherwise.</summary>
	public static SpriteRenderer Black(GameObject parent = null, string name = "black")
	{
		SpriteRenderer r = Obj(name, parent).AddComponent<SpriteRenderer>();
		r.color = new Color(0f, 0f, 0f, 1f);
		return r;
	}

	/// <summary>A silent sound clip with that name.</summary>
	public static AudioClip Clip(string name)
	{
		return new AudioClip(name);
	}

	/// <summary>An AudioSource on the object holding a clip of that name.</summary>
	public static AudioSource Audio(GameObject go, string clip)
	{
		AudioSource a = go.AddComponent<AudioSource>();
		a.clip = Clip(clip);
		return a;
	}

	/// <summary>A prefab: an object outside the scene, only copied by Instantiate. Build its children under it.</summary>
	public static GameObject Prefab(string name)
	{
		return Engine.Prefab(new GameObject(name));
	}

	/// <summary>A prefab that the scripts load from Resources at path (its name is the last part of the path).</summary>
	public static GameObject Resource(string path)
	{
		GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		Resources.Register(path, go);
		return go;
	}
}
