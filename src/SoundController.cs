using UnityEngine;
using System.Collections;

/// <summary>
/// The level's music, an AudioSource on the main camera. ChapterAnimation calls startPlayMusic when
/// the title card is done, which is also where play starts: nothing else moves an ordinary level
/// from End to Start. GameController calls overGame when the level ends.
/// </summary>
public class SoundController : MonoBehaviour {

	AudioSource music;

	void Awake () {
		music = GetComponent<AudioSource>();
	}

	public void startPlayMusic () {
		GameController.instance.gameState = GameState.Start;
		if (Globel.openMusic) {
			music.Play();
		}
	}

	public void overGame () {
		music.Stop();
	}
}
