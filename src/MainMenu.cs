/*
 * Runs the main menu scene. Start tells the Android activity which Chinese mode applies and lays
 * out the logo and share buttons by language. It also takes a first-run screenshot, works out the
 * chapter reached, sends a one-time stats request and may jump straight to the announcement scene.
 * Update fades the black overlay through the shared color, start, end and levelName fields. Each
 * navigation handler sets levelName and end, and Update then fades to opaque and loads that level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spine;
using System;

public class MainMenu : MonoBehaviour {

	public SpriteRenderer black;

	public GameObject soundoff;
	public GameObject soundon;
	public GameObject weixin;
	public GameObject weibo;
	public GameObject twitter;
	public GameObject facebook;
	public GameObject setbtn;
	public GameObject  musicbtn;
	public GameObject playbtn;
	public GameObject loginOutBtn;
	public GameObject facebookSubMenu;
	private GameObject shareMenu;
	public GameObject shareMask;

	public GameObject gonggaoGameObj;
	public SkeletonAnimation gonggaoAnimation;

	public GameObject logo;
	public GameObject logoChina;

	/// <summary>
	/// Overlay alpha shared by both fades; it starts at 1, so the scene opens fully covered.
	/// </summary>
	private float color = 1f;
	private bool start = true;

	private bool end;
	private bool startPlayGonggao;

	private bool isZhuxiao;
	private string levelName;


	private int currectMaxChaper;
	public GameObject musicJiesuo;

	private DateTime now;
	private int day;
	private int month;
	
	void Awake(){
		if (shareMask != null) {
			shareMask.SetActive(false);		
		}
	}

	void Start() {
		// Index 6 sends IsChineseChange(true) and IsChineseFantiChange(false), and index 7 sends
		// both as true. Any other index sends only IsChineseChange(false).
		if (Globel.LanguageIndex == 6) {
			using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = pluginClass.GetStatic<AndroidJavaObject>("currentActivity") )
				{
					jo.Call("IsChineseChange", true);       
				}
			}
			
			using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = pluginClass.GetStatic<AndroidJavaObject>("currentActivity") )
				{
					jo.Call("IsChineseFantiChange", false);       
				}
			}
		} else if (Globel.LanguageIndex == 7) {
			using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = pluginClass.GetStatic<AndroidJavaObject>("currentActivity") )
				{
					jo.Call("IsChineseChange", true);       
				}
			}
			
			using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = pluginClass.GetStatic<AndroidJavaObject>("currentActivity") )
				{
					jo.Call("IsChineseFantiChange", true);       
				}
			}
		} else {
			using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject jo = pluginClass.GetStatic<AndroidJavaObject>("currentActivity") )
				{
					jo.Call("IsChineseChange", false);       
				}
			} 
		}
		// On a new component, now is the default DateTime, whose year is 1. This branch then logs
		// the still-zero day and month and records the current time. The ad branch needs both the
		// day and the month to differ from now.
		if (now.Year == 1) {
			Debug.Log (day + " " + month);
			now = System.DateTime.Now;
		} else if (day != now.Day && month != now.Month) {
			CrossPromotionSDK.CrossPromotionSDKAPI.instance.ShowAdInEnterGame();
			day = now.Day;
			month = now.Month;
		}
		Debug.Log (now.Day + " " + now.Month);
		GL.Clear (false, true, Color.black);
		tk2dSprite loginbtns = loginOutBtn.GetComponent<tk2dSprite>();
		loginbtns.SetSprite (loginbtns.Collection, "mm_but_shezhi");
		setbtn.transform.localPosition = new Vector3 (-1.94f, -2.32f, 0);
		musicbtn.transform.localPosition = new Vector3 (-0.65f, -2.32f, 0);
		if (Globel.isChineseLanguage ()) {
			logo.SetActive (false);
			logoChina.SetActive (true);
			weixin.SetActive (true);
			weibo.SetActive (true);
			twitter.SetActive (false);
			facebook.SetActive (false);
		} else {
			logo.SetActive (true);
			logoChina.SetActive (false);
			weixin.SetActive (false);
			weibo.SetActive (false);
			twitter.SetActive (true);
			facebook.SetActive (true);
		}


		if (gonggaoGameObj != null) {
			gonggaoGameObj.SetActive (false);		
		}

		// This per-user flag makes the delayed screenshot run only on the first visit; it is set
		// to 1 and saved right after the coroutine starts.
		if (PlayerPrefs.GetInt (Globel.getUserId () + "hasLoginSingleSDK") == 0) {	
			StartCoroutine (startSceenShot ());
			PlayerPrefs.SetInt (Globel.getUserId () + "hasLoginSingleSDK", 1);
			PlayerPrefs.Save ();
		}
		if (UIMusicLogic.instance != null) {
			UIMusicLogic.instance.playMusic(true);
		}

		// Chapters hold 6 levels and are rounded up. Level 13 gives 13 / 6 = 2 with remainder 1,
		// so chapter 3; level 12 gives exactly 2, and level 0 gives 0.
		int dangqianguanka = Globel.now; 
		int yushu = Globel.now%6; 
		int zhangjieshu = dangqianguanka / 6;
		if(yushu != 0){
			zhangjieshu = zhangjieshu+1;
		}
		
		currectMaxChaper = zhangjieshu;

		int tuichuGuanka = PlayerPrefs.GetInt(Globel.getUserId() + "ClickMusicLevelKey");
		// The unlock mark shows only when more than one chapter is reached and the chapter saved
		// by gotoMusic is lower, e.g. saved 2 and current 3. Entering the music scene saves the
		// current chapter, which hides the mark again.
		if (tuichuGuanka >= zhangjieshu || zhangjieshu <= 1) {
			musicJiesuo.SetActive(false);
		} else {
			musicJiesuo.SetActive(true);
		}

		//统计通讯量
		if(!Globel.request){
			//增加一个统计  
			Globel.request = true; 
			// The flag is set before the request starts, so later menu loads skip the request
			// while it stays true. Tongji only logs the error, which is null on success.
			string url = "http://studio.example/LoveServer/index.php?device_id=" + Globel.device_id;
			MonoBehaviour.print("请求统计 "+url);
			StartCoroutine (Tongji(url));
		}

		// When this returns true, the fade-in is skipped and end is set. Because color is still 1,
		// for any positive colorChangeSpeed the first Update pushes it past 1 and loads the
		// announcement scene at once.
		if (Globel.saveCurrentGonggaoDay ()) {
			start = false;
			black.gameObject.SetActive (true);
			end = true;
			levelName = "gonggao";

			PayScripts.instance.restartLogin();
		}
	}

	private void disableShareButton(){
		tk2dButton btn = weixin.GetComponent<tk2dButton> ();
		if (btn != null) {			
			btn.enabled = false;				
		}

		btn = weibo.GetComponent<tk2dButton> ();
		if (btn != null) {			
			btn.enabled = false;				
		}
	}

	/// <summary>
	/// Re-enables the buttons turned off by disableShareButton after 2 seconds, so taps during that
	/// window do nothing.
	/// </summary>
	private IEnumerator enableShareButton(){
		yield return new WaitForSeconds (2f);
		tk2dButton btn = weixin.GetComponent<tk2dButton> ();
		if (btn != null) {			
			btn.enabled = true;				
		}
		
		btn = weibo.GetComponent<tk2dButton> ();
		if (btn != null) {			
			btn.enabled = true;				
		}
	}

	private void shareToWeixin(){
		disableShareButton ();
		StartCoroutine (enableShareButton ());
		if (Globel.isChineseLanguage()) {
			SyveRel.ShareWeiXin ();
		} else {
			// Outside Chinese, a submenu is instantiated and its first three child buttons are
			// pointed at this object. The mask stays shown until closeShareMenu destroys the
			// submenu and hides the mask.
			shareMenu = (GameObject)Instantiate (facebookSubMenu,new Vector3(3.8f,-2.8f,0),Quaternion.identity);
			tk2dButton btn1 = shareMenu.transform.GetChild (0).gameObject.GetComponent<tk2dButton>();
			btn1.targetObject = gameObject;
			tk2dButton btn2 = shareMenu.transform.GetChild (1).gameObject.GetComponent<tk2dButton>();
			btn2.targetObject = gameObject;
			tk2dButton btn3 = shareMenu.transform.GetChild (2).gameObject.GetComponent<tk2dButton>();
			btn3.targetObject = gameObject;
			shareMask.SetActive(true);
		}
	}
	
	private void shareToWeibo(){
		disableShareButton ();
		StartCoroutine (enableShareButton ());
		
		if (Globel.isChineseLanguage()) {
			SyveRel.ShareWeiBo ();
		} else {
			SyveRel.ShareTwitter();
		}
	}

	private void fbShare(){
		Debug.Log ("fbShare");
		closeShareMenu ();
		SyveRel.ShareFaceBook ();
	}
	
	private void fbYaoqing(){
		Debug.Log ("fbYaoqing");
		closeShareMenu ();
		PayScripts.instance.yaoqingFB ();
	}
	
	private void fbZan(){
		Debug.Log ("fbZan");
		closeShareMenu ();
		string url = "https://www.facebook.com/ExampleGamesPage/?ref=bookmarks";
		Application.OpenURL(url);
	}
	
	private void closeShareMenu(){
		Destroy(shareMenu);
		shareMenu=null;
		shareMask.SetActive(false);
	}

	private IEnumerator startSceenShot(){
		yield return new WaitForSeconds (1f);
		Debug.Log ("MainMenu.startSceenShot...");
		RXMoreJson.SaveScreen();
	}

	public void logStartAction(){
		Globel.logAction("StartAction");
	}

	private void showGonggaoAniu(){
		if (gonggaoGameObj != null) {
			gonggaoGameObj.SetActive(true);
			gonggaoAnimation.loop = true;
			
			gonggaoAnimation.state.Complete += CompleteGonggaoDelegate;
			gonggaoAnimation.AnimationName = "gonggao_tanchu";
		}
	}

	/// <summary>
	/// Complete fires at the end of each loop. Once the pop-up animation ends, this switches to the
	/// idle animation; after that the name check fails and the idle animation keeps looping.
	/// </summary>
	void CompleteGonggaoDelegate (Spine.AnimationState state, int trackIndex, int loopCount) {
		if (gonggaoAnimation.AnimationName.Equals ("gonggao_tanchu")) {
			gonggaoAnimation.AnimationName = "gonggao_daiji";
		} 
	}

	IEnumerator Tongji(string url) 
	{
		WWW www = new WWW(url); 
		yield return www;
		Debug.Log(www.error);
	}
    void Update()
	{
		if (isZhuxiao == false) {
			if (Application.platform == RuntimePlatform.Android) {
				if (Input.GetKeyDown (KeyCode.Escape)) {
					// With the share mask open, Escape hides the mask and destroys the clone it
					// finds by name, instead of asking the Android activity to exit.
					if (shareMask.activeSelf){
						shareMask.SetActive(false);
						Destroy(GameObject.Find ("facebookui(Clone)"));
					}else{
						using(AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
						{
							using (AndroidJavaObject jo = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
							{
								jo.Call("exit");       
							}
						}
					}
				} 
			}
		} 
		// The fade-in runs only while the overlay is active. Reaching 0 hides the overlay and
		// shows the announcement animation, and startPlayGonggao limits that to once per scene
		// instance.
		if (start && black.gameObject.activeSelf) {
			color -= Globel.colorChangeSpeed;
			if (color < 0f) {
				color = 0f;
				start = false;
				black.gameObject.SetActive (false);
				if (startPlayGonggao == false) {
					startPlayGonggao = true;
					showGonggaoAniu ();
				} 
			}
			black.color = new Color (255, 255, 255, color);
		}
		
		// The fade-out forces the overlay on every frame and loads levelName once alpha passes 1.
		// The handlers reset color to 0 first, so the fade starts from transparent.
		if (end) {
			black.gameObject.SetActive (true);
			color += Globel.colorChangeSpeed;
			if (color > 1f) {
				color = 1f;
				end = false;
				Application.LoadLevel (levelName);
			}
			black.color = new Color (255, 255, 255, color);
		}
	}

	public void gotoMusic(){
		PlayerPrefs.SetInt(Globel.getUserId() + "ClickMusicLevelKey",currectMaxChaper);
		PlayerPrefs.SetInt (Globel.getUserId () + "isFromZhujiemian", 1);
		PlayerPrefs.Save();
		ButtonSoundController.instane.PlaySound ();
		black.color = new Color (255, 255, 255, 0);
		black.gameObject.SetActive (true);
		color = 0f;
		end = true;
		levelName = "music_jiemian";
	}
	
	void StartGame () {
		ButtonSoundController.instane.PlaySound ();
		black.color = new Color (255, 255, 255, 0);
		black.gameObject.SetActive (true);
		color = 0f;
		end = true;
		levelName = "zhangjie";
		logStartAction ();
	}
	/// <summary>
	/// The icons follow the value before the flip: with music on, soundoff becomes active, soundon
	/// inactive, and openMusic turns false.
	/// </summary>
	void PlaySound () {
		ButtonSoundController.instane.PlaySound ();
		soundoff.SetActive (Globel.openMusic);
		soundon.SetActive (!Globel.openMusic);
		Globel.openMusic = !Globel.openMusic;
	}
	
	void PlayMore () {
		ButtonSoundController.instane.PlaySound ();
		black.color = new Color (255, 255, 255, 0);
		black.gameObject.SetActive (true);
		color = 0f;
		end = true;
		levelName = "muti_language";
	}
	
	void gonggao () {
		ButtonSoundController.instane.PlaySound ();
		black.color = new Color (255, 255, 255, 0);
		black.gameObject.SetActive (true);
		color = 0f;
		end = true;
		levelName = "gonggao";
	}
}
