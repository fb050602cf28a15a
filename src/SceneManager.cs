/*
 * Drives a chapter-select screen. Start reveals chapter pages up to the player's progress in
 * Globel.now, prepares a hidden rating prompt, and scrolls to either the freshly unlocked page in
 * Globel.lockint or the furthest reachable page. Update runs frame-by-frame fades on the shared
 * black overlay and the lock mask, consumes Globel.lockint once, and tracks pointer travel so
 * button handlers can tell taps from drags through canClick. Button handlers pick a scene name and
 * set end, htp or backh, and Update then fades to black and loads that scene. Right, Left and the
 * Auto variants shift every page from cached positions, after which Dengwei and Hua rescale and
 * recolour the pages by their distance from the centre.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneManager : MonoBehaviour
{
	public GameObject homeButton;
	public GameObject musicButton;
	public GameObject helpButton;
	/// <summary>
	/// Last position of each chapter page as written by Dengwei. Right, Left and the Auto moves
	/// offset from these values rather than from the live transform, so each shift is relative to
	/// the previous layout. The array is sized for six pages.
	/// </summary>
	private Vector3[] chapterspos = new Vector3[6];
	/// <summary>
	/// First child sprite of each chapter page, filled in by Start and faded by Dengwei.
	/// </summary>
	private tk2dSprite[] chaptersprites = new tk2dSprite[6];
	/// <summary>
	/// True while the opening fade-out of black is pending. It is cleared when that fade ends or
	/// when Start handles an unlock, and it also gates the mask fade in Update.
	/// </summary>
	private bool start = true;
	/// <summary>
	/// Alpha of black, shared by the entry fade (down 0.18 per frame) and the exit fade (up 0.18
	/// per frame).
	/// </summary>
	private float color = 1f;

	public SpriteRenderer black;
	public GameObject mask;
	public GameObject jiesuoPathPrefabs;
	public GameObject musicEffect;

	public GameObject[] chapters;
	public tk2dSprite[] huanbans;
	private Vector2 first;
	private Vector2 second;
	private Vector2 finalfirst;
	private Vector2 finalsecond;
	private bool ispress;
	private float minx;
	/// <summary>
	/// Set when a scene change is requested; Update then fades to black and loads levelname.
	/// </summary>
	private bool end;
	private string levelname;
	/// <summary>
	/// Chapter index whose lock cover Update fades out after Globel.lockint is consumed.
	/// </summary>
	private int lockchapter;
	/// <summary>
	/// htp and backh request fades to teaching2 and zhujiemian, and buttonchange is the alpha they
	/// share.
	/// </summary>
	private bool htp;
	private bool backh;
	/// <summary>
	/// Alpha of the lock cover, lowered by 0.05 per frame, so the unlock fade lasts about 20
	/// frames.
	/// </summary>
	private float colorchange = 1f;
	private float buttonchange;

	public ScrollViewLogic scrollView;

	private GameObject jiesuoAni;

	/// <summary>
	/// Suffix appended to the user id for PlayerPrefs. The stored value is the chapter count at the
	/// player's last visit to the music scene.
	/// </summary>
	private string ClickMusicLevelKey = "ClickMusicLevelKey";
	private string ClickPinglunKey = "ClickPinglunKey";
	private int currectMaxChaper;
	/// <summary>
	/// Pointer x at press time, and the x reached farthest from it while held; canClick compares
	/// the two.
	/// </summary>
	private float touchBeginPosition;
	private float touchEndPosition;
	void Start()
	{
		GL.Clear(false,true,Color.black);
		if (Globel.isChineseLanguage ()) {
			logo.SetActive (false);
			logoChina.SetActive (true);
		} else {
			logo.SetActive (true);
			logoChina.SetActive (false);
		}

		pinglunUISpritesList = new List<tk2dSprite> ();

		// Every rating prompt sprite starts fully transparent so AplPinglunUI can fade them in
		// together, and the yes and no buttons send their messages to this object.
		pinglunUI = GameObject.Find ("PinglunUI");
		if (pinglunUI != null) {
			tk2dSprite itemSprite;
			itemSprite = pinglunUI.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r, itemSprite.color.g, itemSprite.color.b, 0.0f);
			pinglunUISpritesList.Add (itemSprite);

			GameObject i = GameObject.Find ("pingjia_yes_kuang");
			itemSprite = i.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r, itemSprite.color.g, itemSprite.color.b, 0.0f);
			pinglunUISpritesList.Add (itemSprite);
			tk2dButton itemBtn = i.GetComponent<tk2dButton>();
			itemBtn.targetObject = this.gameObject;

			i = GameObject.Find ("pingjia_no_kuang");

			itemSprite = i.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r, itemSprite.color.g, itemSprite.color.b, 0.0f);
			pinglunUISpritesList.Add (itemSprite);
			itemBtn = i.GetComponent<tk2dButton>();
			itemBtn.targetObject = this.gameObject;

			bool isChina = Globel.isChineseLanguage();

			i = GameObject.Find ("pingjia_neirong");
			itemSprite = i.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r, itemSprite.color.g, itemSprite.color.b, 0.0f);
			pinglunUISpritesList.Add (itemSprite);
			tk2dSprite spriteItem;
			spriteItem = i.GetComponent<tk2dSprite>();
			// Swaps the frame to a localized sprite name from the same collection.
			spriteItem.SetSprite(spriteItem.Collection,Globel.getLocalizableString("pingjia_neirong"));

			i = GameObject.Find ("pingjia_yes");

			itemSprite = i.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r, itemSprite.color.g, itemSprite.color.b, 0.0f);
			pinglunUISpritesList.Add (itemSprite);
			spriteItem = i.GetComponent<tk2dSprite>();
			spriteItem.SetSprite(spriteItem.Collection,Globel.getLocalizableString("pingjia_yes"));

			i = GameObject.Find ("pingjia_no");

			itemSprite = i.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r, itemSprite.color.g, itemSprite.color.b, 0.0f);
			pinglunUISpritesList.Add (itemSprite);
			spriteItem = i.GetComponent<tk2dSprite>();
			spriteItem.SetSprite(spriteItem.Collection,Globel.getLocalizableString("pingjia_no"));

			pinglunUI.SetActive (false);
		}
		if (UIMusicLogic.instance != null) {
			UIMusicLogic.instance.playMusic (true);
		}
		touchBeginPosition = 0;
		touchEndPosition = 0;
		// Expects each page's first child to carry its main sprite.
		for (int j = 0; j < chapters.Length; j++) {
			chaptersprites [j] = chapters [j].transform.GetChild (0).GetComponent<tk2dSprite> ();
		}


		first = Vector2.zero;
		second = Vector2.zero;
		finalfirst = Vector2.zero;
		finalsecond = Vector2.zero;

		// Derive how many chapter pages are reachable from Globel.now: any started block of 6
		// counts. For example, now=13 gives 13/6=2 with remainder 1, so maxChapter=3; now=12 gives 2. The
		// result is capped at 5.
		int fullChapters = Globel.now / 6;
		int remainder = Globel.now % 6;
		int maxChapter = fullChapters;
		if (remainder != 0) {
			maxChapter = fullChapters + 1;
		}
		if (maxChapter > 5) {
			maxChapter = 5;
		}
		// Pages 0..maxChapter inclusive show child 0 and hide child 1, so maxChapter=3 opens four pages.
		for (int i = 0; i < maxChapter + 1; i++) {
			chapters [i].transform.GetChild (0).gameObject.SetActive (true);
			chapters [i].transform.GetChild (1).gameObject.SetActive (false);
		}

		// Kept so gotoMusic can record how far the player had progressed when opening the music
		// scene.
		currectMaxChaper = maxChapter;
		if (maxChapter > 1) {
			checkChapterUnlockForMusic (maxChapter);
		}
		// A pending unlock page takes priority: scroll to it, show the mask, and clear start so
		// that Update runs the mask fade instead of the entry fade.
		if (Globel.lockint > 0) {
			Debug.Log ("SceneManager.start.scrollToPage.lockint > 0...");
			scrollView.scrollToPage (Globel.lockint);
			mask.SetActive (true);
			start = false;
		} else {
			Debug.Log ("SceneManager.start.scrollToPage.lockint = 0...");
			// Recomputes the same page count as maxChapter to pick the landing page.
			int now = Globel.now / 6;
			if (Globel.now % 6 > 0) {
				now += 1;
			}
			if (now > 5) {
				now = 5;
			}
			scrollView.scrollToPage (now);
		}

	}

	/// <summary>
	/// Records per user that the rating prompt was acted on, then opens the store page.
	/// </summary>
	public void writeComment(){
		dismissPinglun ();
		PlayerPrefs.SetInt (Globel.getUserId() + ClickPinglunKey, 1);
		PlayerPrefs.Save ();
		Application.OpenURL ("https://itunes.apple.com/app/idYOUR_APP_ID");
	}

	public void nextWriteComment(){
		dismissPinglun ();
	}

	/// <summary>
	/// Shows the music-button indicator when progress exceeds the chapter count saved at the last
	/// music visit. A newly higher count is saved and plays the unlock animation first. For
	/// example, clicked=2, unlocked=2, chapter=3 saves 3 and runs jiesuoFinish, while clicked=2,
	/// unlocked=3 just shows musicEffect.
	/// </summary>
	void checkChapterUnlockForMusic(int chapter){
		int clickChapter = PlayerPrefs.GetInt (Globel.getUserId() + ClickMusicLevelKey);
		if (clickChapter >= chapter) {
			return;
		}
		int unlockChapter = PlayerPrefs.GetInt (Globel.getUserId() + "MusicEffectUnlockKey");
		if (unlockChapter < chapter) {
			PlayerPrefs.SetInt (Globel.getUserId() + "MusicEffectUnlockKey", chapter);
			PlayerPrefs.Save ();
			jiesuoPathPrefabs.SetActive (true);
			StartCoroutine (jiesuoFinish ());
		} else {
			musicEffect.SetActive (true);
		}
	}

	private List<tk2dSprite> pinglunUISpritesList;
	private float pinglunUIAplCValue;

	public void showPinglun(){
	}

	/// <summary>
	/// Each step waits one fixed update, raises the alpha of every prompt sprite by 0.05, and
	/// restarts itself until the value reaches 1, which takes about 20 steps; the value is then
	/// clamped to 1.
	/// </summary>
	private IEnumerator AplPinglunUI(){
		yield return new WaitForFixedUpdate();

		pinglunUIAplCValue += 0.05f;

		int i = 0;
		while (i < pinglunUISpritesList.Count) {
			tk2dSprite itemSprite = pinglunUISpritesList[i];
			Color newColor = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b, pinglunUIAplCValue);
			itemSprite.color = newColor;
			i++;
		}

		if (pinglunUIAplCValue < 1.0f) {
			StartCoroutine (AplPinglunUI());
		} else {
			pinglunUIAplCValue = 1;
		}
	}

	/// <summary>
	/// Mirror of the fade-in. Once alpha reaches zero or below, it hides the prompt and gives back
	/// scrolling and the three top buttons.
	/// </summary>
	private IEnumerator dismissAplPinglunUI(){
		yield return new WaitForFixedUpdate();

		pinglunUIAplCValue -= 0.05f;
		int i = 0;
		while (i < pinglunUISpritesList.Count) {
			tk2dSprite itemSprite = pinglunUISpritesList[i];
			Color newColor = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b, pinglunUIAplCValue);
			itemSprite.color = newColor;
			i++;
		}

		Color aplColor = new Color (255, 255, 255, pinglunUIAplCValue);

		if (pinglunUIAplCValue > 0.0f) {
			StartCoroutine (dismissAplPinglunUI ());
		} else {
			pinglunUI.SetActive (false);
			scrollView.enableScroll ();
			homeButton.GetComponent<tk2dButton> ().enabled = true;
			helpButton.GetComponent<tk2dButton> ().enabled = true;
			musicButton.GetComponent<tk2dButton> ().enabled = true;
		}
	}


	public void dismissPinglun(){
		StartCoroutine(dismissAplPinglunUI());
	}


	/// <summary>
	/// Re-enables paging five seconds after the unlock mask disappears.
	/// </summary>
	IEnumerator openScroll() {
		yield return new WaitForSeconds (5f);
		scrollView.canScroll = true;
	}

	/// <summary>
	/// After the 4.5-second unlock animation, removes jiesuoAni if it is set, allows scrolling and
	/// shows the music indicator.
	/// </summary>
	IEnumerator jiesuoFinish(){
		yield return new WaitForSeconds(4.5f);
		if (jiesuoAni != null) {
			Destroy (jiesuoAni);
		}
		scrollView.canScroll = true;
		musicEffect.SetActive (true);
	}

	/// <summary>
	/// Drag offsets are in pixels and are divided by 100 to get world units. For example, 250
	/// pixels moves every page 2.5 units from where Dengwei last cached it.
	/// </summary>
	void Right(float right)
	{		
		for (int i = 0; i < chapters.Length; i++) {
			chapters [i].transform.position = chapterspos [i] + new Vector3 (right / 100, 0f, 0f);
		}
		Dengwei ();
	}
	void Left(float left)
	{
		for (int i = 0; i < chapters.Length; i++) {
			chapters [i].transform.position = chapterspos [i] - new Vector3 (left / 100, 0f, 0f);
		}
		Dengwei ();
	}

	void Update()
	{
		// Fade-out to levelname: alpha rises by 0.18 per frame, so starting from 0 the load
		// happens on the sixth frame. The early return stops all other per-frame work meanwhile.
		if (end) {
			 black.gameObject.SetActive (true);
			color += 0.18f;
			if (color > 1f) {
				color = 1f;
				end = true;
				Application.LoadLevel (levelname);

			}
			black.color = new Color (255, 255, 255, color);
			return;
		} else if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
			levelname = "zhujiemian";
			end = true;
		}

		// Multi-touch frames are ignored entirely, including pointer tracking.
		if (Input.touchCount > 1) {
			return;
		}

		// Globel.lockint names a newly unlocked page and is consumed once here. Backgrounds of the
		// pages before it get 0.75 alpha, and its lock cover is shown opaque with its first child
		// hidden, then fades out below.
		if (Globel.lockint != 0) {
			Debug.Log ("Update.Globel.lockint = " + Globel.lockint);
			lockchapter = Globel.lockint;
			switch (Globel.lockint) {
			case 1:
				mask.SetActive (true);
				break;
			case 2:
				huanbans [0].color = new Color (255, 255, 255, 0.75f);
				huanbans [1].color = new Color (255, 255, 255, 0.75f);
				mask.SetActive (true);
				break;
			case 3:
				huanbans [0].color = new Color (255, 255, 255, 0.75f);
				huanbans [1].color = new Color (255, 255, 255, 0.75f);
				huanbans [2].color = new Color (255, 255, 255, 0.75f);
				mask.SetActive (true);
				break;
			case 4:
				huanbans [0].color = new Color (255, 255, 255, 0.75f);
				huanbans [1].color = new Color (255, 255, 255, 0.75f);
				huanbans [2].color = new Color (255, 255, 255, 0.75f);
				huanbans [3].color = new Color (255, 255, 255, 0.75f);
				mask.SetActive (true);
				break;
			case 5:
				huanbans [0].color = new Color (255, 255, 255, 0.75f);
				huanbans [1].color = new Color (255, 255, 255, 0.75f);
				huanbans [2].color = new Color (255, 255, 255, 0.75f);
				huanbans [3].color = new Color (255, 255, 255, 0.75f);
				huanbans [4].color = new Color (255, 255, 255, 0.75f);
				mask.SetActive (true);
				break;
			}

			if (chapters [Globel.lockint].transform.GetChild (1).childCount > 0) {
				chapters [Globel.lockint].transform.GetChild (1).GetChild (0).gameObject.SetActive (false);
			}
			chapters [Globel.lockint].transform.GetChild (1).gameObject.SetActive (true);
			chapters [Globel.lockint].transform.GetChild (1).GetComponent<tk2dSprite>().color = new Color (255, 255, 255, 1f);
			// Resetting it stops this block from running again on the next frame.
			Globel.lockint = 0;
		}
		// Mask fade after an unlock: when colorchange drops below zero, the mask hides and
		// openScroll starts. The lock cover of lockchapter fades along with it and is deactivated
		// at zero.
		if (!start && mask.activeSelf) {
			colorchange -= 0.05f;
			if (colorchange < 0f) {
				colorchange = 0f;
				mask.SetActive (false);
				StartCoroutine (openScroll ());
			}
			if (lockchapter >= 0 && lockchapter < chapters.Length) {
				chapters [lockchapter].transform.GetChild (1).GetComponent<tk2dSprite>().color = new Color (255, 255, 255, colorchange);
				if (colorchange <= 0f) {
					chapters [lockchapter].transform.GetChild (1).gameObject.SetActive (false);
				}
			}


		}
		// Entry fade: starting from alpha 1, six frames of −0.18 pass zero. The overlay and its
		// collider are then turned off so it no longer blocks input.
		if (start && black.gameObject.activeSelf) {
			color -= 0.18f;
			if (color < 0f) {
				color = 0f;
				start = false;
				black.GetComponent<BoxCollider> ().enabled = false;
				black.gameObject.SetActive (false);
				Debug.Log ("SceneManager.box.enable.false");
			}
			black.color = new Color (255, 255, 255, color);
		}

		// Also drops the collider whenever the overlay is transparent, which covers paths where
		// start was cleared before the entry fade ran.
		if (black.color.a <= 0) {
			BoxCollider tempBoxCollider = black.GetComponent<BoxCollider> ();
			if (tempBoxCollider != null) {
				tempBoxCollider.enabled = false;
			}
		}

		// Records the farthest horizontal travel from the press point rather than the final
		// position, so a drag that returns near its start still counts as a drag.
		if (Input.GetMouseButtonDown (0)) {
			touchBeginPosition = Input.mousePosition.x;
			touchEndPosition = Input.mousePosition.x;
		} else if (Input.GetMouseButton (0)) {
			
			float distance = Mathf.Abs (Input.mousePosition.x - touchBeginPosition);
			float maxDistance = Mathf.Abs (touchEndPosition - touchBeginPosition);
			if (distance > maxDistance) {
				touchEndPosition = Input.mousePosition.x;
			}
		}

		// The how-to-play fade adds Globel.colorChangeSpeed to buttonchange each frame, then loads
		// teaching2 once it reaches 1.
		if (htp) {
			if (buttonchange < 1f) {
				buttonchange += Globel.colorChangeSpeed;
				black.color = new Color (255, 255, 255, buttonchange);
			} else {
				buttonchange = 1f;
				htp = false;

				Application.LoadLevel ("teaching2");
			}
		}

		// The back fade works the same way but also activates the overlay; Back resets
		// buttonchange to 0 first.
		if (backh) {
			black.gameObject.SetActive (true);
			if (buttonchange < 1f) {
				buttonchange += Globel.colorChangeSpeed;
				black.color = new Color (255, 255, 255, buttonchange);
			} else {
				buttonchange = 1f;
				backh = false;
				Application.LoadLevel ("zhujiemian");
			}
		}
	}

	/// <summary>
	/// Saves the current chapter count so checkChapterUnlockForMusic stays quiet until more pages
	/// open.
	/// </summary>
	public void gotoMusic(){
		PlayerPrefs.SetInt (Globel.getUserId() + ClickMusicLevelKey, currectMaxChaper);
		PlayerPrefs.SetInt (Globel.getUserId() + "isFromZhujiemian", 0);
		PlayerPrefs.Save ();
		ButtonSoundController.instane.PlaySound ();
		scrollView.gameObject.SetActive (false);
		levelname = "music_jiemian";
		end = true;
		logAction ("chapter_go_to_music");
	}

	/// <summary>
	/// Caches positions and sizes each page by its distance from x=0 within 4.8 units: scale is 0.6
	/// + 0.4*(4.8−|x|)/4.8 and alpha is 0.5 + 0.5*(4.8−|x|)/4.8. For x=2.4 that gives scale 0.8 and
	/// alpha 0.75. At x exactly 0 the page is full size, and at |x| of 4.8 or more it gets 0.6 and
	/// 0.5.
	/// </summary>
	void Dengwei()
	{		
		for (int i = 0; i < chapters.Length; i++) {
			chapterspos [i] = chapters [i].transform.position;
			if (chapters [i].transform.position.x < 0f)
			{
				if (chapters [i].transform.position.x > -4.8f)
				{
					chapters [i].transform.localScale = new Vector3 (0.6f, 0.6f, 1f)
						+ new Vector3 ((4.8f + chapters [i].transform.position.x) / 4.8f * 0.4f, (4.8f + chapters [i].transform.position.x) / 4.8f * 0.4f, 0f);
					chaptersprites [i].color = new Color (255, 255, 255, 0.5f + (4.8f + chapters [i].transform.position.x) / 4.8f * 0.5f);
					continue;                
				}
			}
			if (chapters [i].transform.position.x > 0f)
			{
				if (chapters [i].transform.position.x < 4.8f)
				{
					chapters [i].transform.localScale = new Vector3 (0.6f, 0.6f, 1f)
						+ new Vector3 ((4.8f - chapters [i].transform.position.x) / 4.8f * 0.4f, (4.8f - chapters [i].transform.position.x) / 4.8f * 0.4f, 0);
					chaptersprites [i].color = new Color (255, 255, 255, 0.5f + (4.8f - chapters [i].transform.position.x) / 4.8f * 0.5f);
					continue;
				}
			}
			if (chapters [i].transform.position.x == 0f)
			{
				chapters [i].transform.localScale = new Vector3 (1f, 1f, 1f);
				chaptersprites [i].color = new Color (255, 255, 255, 1f);                
			}
			else
			{
				chapters [i].transform.localScale = new Vector3 (0.6f, 0.6f, 1f);
				chaptersprites [i].color = new Color (255, 255, 255, 0.5f);
			}
		}
		Hua ();
	}

	/// <summary>
	/// Sets each page's background alpha from its x: 0.75 beyond −4.8, 0 beyond 4.8, and
	/// 0.75*(4.8−x)/4.8 between 0 and 4.8 (x=1.2 gives 0.5625). Pages between −4.8 and 0 keep their
	/// previous alpha.
	/// </summary>
	void Hua()
	{
		for (int i = 0; i < chapters.Length; i++) {
			if (chapters [i].transform.position.x < -4.8f)
			{
				huanbans [i].color = new Color (255, 255, 255, 0.75f);
			}
			if (chapters [i].transform.position.x > 4.8f)
			{
				huanbans [i].color = new Color (255, 255, 255, 0f);
			}
			if (chapters [i].transform.position.x > 0f)
			{
				if (chapters [i].transform.position.x < 4.8f)
				{
					huanbans [i].color = new Color (255, 255, 255, (4.8f - chapters [i].transform.position.x) / 4.8f * 0.75f);
				}
			}
		}
	}

	/// <summary>
	/// Like Right, but the offset is already in world units and the call does nothing while ispress
	/// is set.
	/// </summary>
	void AutoRight(float speed)
	{		
		Debug.Log ("AutoRight..");
		if (ispress)
		{
			return;
		}

		for (int i = 0; i < chapters.Length; i++) {
			chapters [i].transform.position = chapterspos [i] + new Vector3 (speed, 0f, 0f);
		}
		Dengwei ();
	}
	void AutoLeft(float speed)
	{
		if (ispress)
		{
			return;
		}
		for (int i = 0; i < chapters.Length; i++) {
			chapters [i].transform.position = chapterspos [i] - new Vector3 (speed, 0f, 0f);
		}
		Dengwei ();
	}

	public void aboutMe()
	{
		if (!canClick()) {
			return;
		}
		ButtonSoundController.instane.PlaySound ();
		// Acts only when the about page is the centred one, although the click sound plays either
		// way.
		if (scrollView.currentPage != 0) {
			return;
		}
		UIMusicLogic.instance.playMusic (false);
		levelname = "zhangjie_aboutme";
		end = true;
		logAction ("chapter_enter_aboutme");
	}

	/// <summary>
	/// A press counts as a tap only if its farthest horizontal travel stays under 50 pixels.
	/// </summary>
	private bool canClick(){

		float offset = Mathf.Abs (touchBeginPosition - touchEndPosition);
		return offset < 50;
	}

	public void Chapter1()
	{
		if (!canClick()) {
			return;
		}
		ButtonSoundController.instane.PlaySound ();
		if (scrollView.currentPage != 1) {
			return;
		}
		// The first-open analytics event is sent once per user, tracked by a PlayerPrefs key.
		if (!PlayerPrefs.HasKey (Globel.getUserId() + "OpenChapter1Key")) {
			Globel.logAction ("FirstOpenChapter1");
			PlayerPrefs.SetInt (Globel.getUserId() + "OpenChapter1Key", 1);
			PlayerPrefs.Save ();
		}
		UIMusicLogic.instance.playMusic (false);
		scrollView.gameObject.SetActive (false);
		levelname = "kaichangdonghua_01";
		end = true;
		logAction ("chapter_enter_chapter1");
	}

	public void Chapter2()
	{
		if (!canClick()) {
			return;
		}
		ButtonSoundController.instane.PlaySound ();
		if (scrollView.currentPage != 2) {
			return;
		}
		// Chapter n needs Globel.now of at least 6*(n−1)+1, which is 7 here, matching how Start
		// derives the page count.
		if (Globel.now < 7)
			return;
		if (!PlayerPrefs.HasKey (Globel.getUserId() + "OpenChapter2Key")) {
			Globel.logAction ("FirstOpenChapter2");
			PlayerPrefs.SetInt (Globel.getUserId() + "OpenChapter2Key", 1);
			PlayerPrefs.Save ();
		}

		scrollView.gameObject.SetActive (false);
		UIMusicLogic.instance.playMusic (false);
		levelname = "kaichangdonghua_02";
		end = true;
		logAction ("chapter_enter_chapter2");
	}

	public void Chapter3()
	{
		if (!canClick()) {
			return;
		}
		ButtonSoundController.instane.PlaySound ();
		if (scrollView.currentPage != 3) {
			return;
		}
		if (Globel.now < 13)
			return;
		if (!PlayerPrefs.HasKey (Globel.getUserId() + "OpenChapter3Key")) {
			Globel.logAction ("FirstOpenChapter3");
			PlayerPrefs.SetInt (Globel.getUserId() + "OpenChapter3Key", 1);
			PlayerPrefs.Save ();
		}
		scrollView.gameObject.SetActive (false);
		UIMusicLogic.instance.playMusic (false);
		levelname = "kaichangdonghua_03";
		end = true;
		logAction ("chapter_enter_chapter3");
	}

	public void Chapter4()
	{
		if (!canClick()) {
			return;
		}

		ButtonSoundController.instane.PlaySound ();
		if (scrollView.currentPage != 4) {
			return;
		}
		if (Globel.now < 19) {
			return;
		}
		if (!PlayerPrefs.HasKey (Globel.getUserId() + "OpenChapter4Key")) {
			Globel.logAction ("FirstOpenChapter4");
			PlayerPrefs.SetInt (Globel.getUserId() + "OpenChapter4Key", 1);
			PlayerPrefs.Save ();
		}
		scrollView.gameObject.SetActive (false);
		UIMusicLogic.instance.playMusic (false);
		levelname = "kaichangdonghua_04";
		end = true;
		logAction ("chapter_enter_chapter4");
	}

	public void Chapter5()
	{
		if (!canClick()) {
			return;
		}
		ButtonSoundController.instane.PlaySound ();
		if (scrollView.currentPage != 5) {
			return;
		}
		if (Globel.now < 25) {
			return;
		}
		if (!PlayerPrefs.HasKey (Globel.getUserId() + "OpenChapter5Key")) {
			Globel.logAction ("FirstOpenChapter5");
			PlayerPrefs.SetInt (Globel.getUserId() + "OpenChapter5Key", 1);
			PlayerPrefs.Save ();
		}
		scrollView.gameObject.SetActive (false);
		UIMusicLogic.instance.playMusic (false);
		levelname = "kaichangdonghua_05";
		end = true;
		logAction ("chapter_enter_chapter5");
	}

	public void Howtoplay()
	{
		UIMusicLogic.instance.playMusic (false);
		ButtonSoundController.instane.PlaySound ();
		scrollView.gameObject.SetActive (false);
		logAction ("chapter_how_to_play");
		// Update picks up htp and fades to the tutorial scene.
		htp = true;
	}

	public void Back()
	{
		Debug.Log("gotoHome.....");
		buttonchange = 0;
		ButtonSoundController.instane.PlaySound ();
		scrollView.gameObject.SetActive(false);
		backh = true;
	}

	public void logAction(string key)
	{
		Globel.logAction (key);
	}

	private GameObject pinglunUI;
	public GameObject logo,logoChina;
}
