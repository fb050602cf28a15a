using UnityEngine;
using System.Collections;

/// <summary>
/// The menus' music under the name MainMenu and SceneManager call it by. It is the kept
/// BgMusicController, which plays only in the menu scenes, with sound on, while playMusic allows it.
/// </summary>
public static class UIMusicLogic {

	public static BgMusicController instance {
		get { return BgMusicController.instance; }
	}
}
