/*
 * Plays an audio source once after a delay and then fades it out. playMusic waits playDelay
 * seconds and starts the sound. It then starts stopPlay, which sets isStopPlay after playDuration
 * more seconds. Update lowers the volume each frame once that flag is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DonghuaSoundLogic : MonoBehaviour
{
	public AudioSource treesound;
	public float playDelay = 0.5f;
	public float playDuration;
	bool isStopPlay;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine(playMusic());
	}

	IEnumerator playMusic ()
	{
		yield return new WaitForSeconds (playDelay);
		treesound.Play ();
		StartCoroutine (stopPlay ());
	}

	IEnumerator stopPlay ()
	{
		yield return new WaitForSeconds (playDuration);
		isStopPlay = true;
	}

	void Update ()
	{
		if(!isStopPlay)
			return;
		// The volume drops 0.04 per frame, so a volume of 1 reaches zero after 25 frames.
		if(treesound.volume>0)
		treesound.volume -= 0.04f;
	}
}
