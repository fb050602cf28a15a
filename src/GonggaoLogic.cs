/*
 * Shows the announcement screen. On load it picks the story sprite for the current announcement
 * day and a closing sprite. Each frame it fades the black overlay out. On Android, Escape starts
 * the reverse fade, and once the overlay is fully black a short coroutine loads the main menu
 * scene. isStart and isEnd drive the two fades on the shared black renderer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GonggaoLogic : MonoBehaviour {


	private SpriteRenderer black;
	private bool isStart;
	private bool isEnd;


	// Use this for initialization
	void Start () {
		black = GameObject.Find ("black").GetComponent<SpriteRenderer>();
		isStart = true;
		// The day is appended with no padding, so day 3 gives gonggao_story_003 and day 14 gives
		// gonggao_story_0014. The localized string is then used as the sprite name.
		String resourceName = "gonggao_story_00" + Globel.getCurrentGonggaoDay ();
		tk2dSprite sprite = GameObject.Find ("pinglun_miaoshu").GetComponent<tk2dSprite>();
 		sprite.SetSprite(sprite.Collection,Globel.getLocalizableString(resourceName));
		sprite = GameObject.Find ("daixu").GetComponent<tk2dSprite>();
		// Day 14 gets the thanks sprite; every other day gets the to-be-continued sprite.
		if (Globel.getCurrentGonggaoDay () == 14) {
			sprite.SetSprite(sprite.Collection,Globel.getLocalizableString("gonggao_ganxie"));
		} else {
			sprite.SetSprite(sprite.Collection,Globel.getLocalizableString("gonggao_daixu"));
		}

 		
	}
	
	// Update is called once per frame
	void Update () {
		if (black == null) {
			return;
		}

		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown(KeyCode.Escape)){
				closeScene ();
			}
		}

		if (isStart) {
			// Alpha drops by 0.09 per frame. Starting from 1, it goes negative on the twelfth
			// frame (1 - 12 × 0.09 = -0.08), which clamps it to 0 and hides the overlay.
			float value = black.color.a - 0.09f;
			if (value < 0f) {
				isStart = false;
				value = 0f;
				black.gameObject.SetActive(false);
			}
			Color color = new Color(black.color.r,black.color.g,black.color.b,value);
			black.color = color;
		}
		
		if (isEnd) {
			float value = black.color.a + 0.09f;
			if (value > 1f) {
				value = 1f;
				isEnd = false;
				StartCoroutine(closeSceneByDeley());
			}
			Color color = new Color(black.color.r,black.color.g,black.color.b,value);
			black.color = color;
		}
	}

	private void closeScene(){
		black.gameObject.SetActive(true);
		isEnd = true;
		if (ButtonSoundController.instane != null) {
			ButtonSoundController.instane.PlaySound ();
		}
	}

	private IEnumerator closeSceneByDeley(){
		yield return new WaitForSeconds (0.1f);
		Application.LoadLevel ("zhujiemian");
	}

	private void clickWriteComment(){
		ButtonSoundController.instane.PlaySound ();
		StartCoroutine(gotoWriteview ());
	}

	private IEnumerator gotoWriteview(){
		yield return new WaitForSeconds (0.1f);
		Application.OpenURL ("https://itunes.apple.com/app/idYOUR_APP_ID");
	}

	private void clickAboutMe(){
		ButtonSoundController.instane.PlaySound ();
		Application.OpenURL("http://studio.example");
	}
}
