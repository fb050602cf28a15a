/*
 * Turns screen taps into direction messages for two hand objects and runs the screenshot-sharing
 * panel. Start caches scene objects by name, hides the share panel and starts the delayed tip and
 * power-button coroutines. Update then sends each press to clickAction, which picks a hand by
 * screen half and a direction by the tap's offset from that hand's pad. The photo flow runs
 * paizhao → changeShareScreenSprite, which captures the frame, saves it as a PNG and fades the
 * panel in; the share buttons fade it out and pass the saved file to the share calls. isshowAlert,
 * set by showAlert and cleared by dismissAlert, blocks all tap handling while a panel or hint is
 * up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class TouchMoveController : MonoBehaviour {

	/// <summary>
	/// Looked up lazily in Update; clickAction sends them Left, Right, Up or Down messages.
	/// </summary>
	private GameObject lefthand;
	private GameObject righthand;
	/// <summary>
	/// Direction pads; each has two children whose own children 0 to 3 are the highlights for Left,
	/// Right, Up and Down.
	/// </summary>
	private GameObject leftbutton;
	private GameObject rightbutton;
	private GameObject tipsObj;
	private GameObject shareUI;
	private SpriteRenderer screenSprite;
	private GameObject homeBtn;
	private GameObject gonglvBtn;
	private GameObject fanhuiBtn;
	private GameObject paizhaoBtn;
	private GameObject gonglvMask;
	/// <summary>
	/// Half the screen width; a tap at x &lt;= xPos drives the left hand.
	/// </summary>
	private float xPos;
	private float xscal;
	private float yscal;
	private float yPos;
	/// <summary>
	/// The two highlights lit by the latest tap, hidden by dismissGo and when the game ends.
	/// </summary>
	private GameObject go;
	private GameObject go2;
	/// <summary>
	/// While true, Update ignores taps and clears the flag on the next mouse release.
	/// </summary>
	public bool touchUI;
	private GameObject guoguaiTishi;
	/// <summary>
	/// Once set, showTips won't show its hint; reset only when the share panel closes outside game
	/// over.
	/// </summary>
	public bool isHiddenTips;
	public bool isGameOver;
	private string shareFileName;
	private bool isshowAlert;
	private Texture2D shareTex;
	/// <summary>
	/// Sprites faded together by AplShareUI and dismissAplShareUI; stays empty if no ShareUI object
	/// exists.
	/// </summary>
	private List<tk2dSprite> shareUISpritesList;
	/// <summary>
	/// Panel alpha shared by fade-in and fade-out, so fade-out starts from the 1 that fade-in
	/// leaves.
	/// </summary>
	private float shareUIAplCValue;
	private GameObject shareMask;
	private AudioSource shareCapMusic;
	/// <summary>
	/// These two counters only make the first qualifying tap get logged once per instance.
	/// </summary>
	private int leftHandClickTimes;
	private int rightHandClickTimes;

#region 父类方法
	// Use this for initialization
	void Start () {
		// Every lookup here needs an object with this exact name in the scene; Find gives null
		// otherwise and the next call on it throws.
		shareMask = GameObject.Find("ShareMask");
		shareMask.SetActive(false);

		shareCapMusic = GameObject.Find("shareCapMusic").GetComponent<AudioSource>();

		shareUISpritesList = new List<tk2dSprite>();

		string path = Application.persistentDataPath;
		shareFileName = path+"/screen.png";

		// Integer division before the float conversion: a width of 1135 gives 567.
		xPos = Screen.width / 2;
		yPos = Screen.height / 2;
		xscal = Screen.width/1136f*100f;
		yscal = Screen.height/640f*100f;

		homeBtn = GameObject.Find("UIbutton_home");
		gonglvBtn = GameObject.Find("UIbutton_usegonglvebutton");
		fanhuiBtn = GameObject.Find("UIbutton_fanhui");
		paizhaoBtn = GameObject.Find("UIbutton_paizhao");

		GameObject gameCotroll = GameObject.Find("GameController");

		// Home and back buttons target GameController, while the photo and share buttons target
		// this component.
		GameObject obj = GameObject.Find("UIbutton_home");
		obj.GetComponent<tk2dButton>().targetObject = gameCotroll;

		obj = GameObject.Find("UIbutton_fanhui");
		obj.GetComponent<tk2dButton>().targetObject = gameCotroll;

		paizhaoBtn.GetComponent<tk2dButton>().targetObject = gameObject;

		shareUI = GameObject.Find("ShareUI");
		// Without ShareUI, screenSprite stays null and paizhao returns early, so the share flow is
		// off.
		if(shareUI != null){
			Color colorClear = new Color(255,255,255,0);
			tk2dSprite itemSprite = shareUI.GetComponent<tk2dSprite>();
			// Each panel sprite starts at alpha 0 so AplShareUI can fade it in from nothing.
			itemSprite.color = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b,0);
			shareUISpritesList.Add(shareUI.GetComponent<tk2dSprite>());

			obj = GameObject.Find("share_cancel");
			obj.GetComponent<tk2dButton>().targetObject = gameObject;
			itemSprite = obj.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b,0);
			shareUISpritesList.Add(obj.GetComponent<tk2dSprite>());

			obj = GameObject.Find("share_weixin");
			obj.GetComponent<tk2dButton>().targetObject = gameObject;
			itemSprite = obj.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b,0);
			shareUISpritesList.Add(obj.GetComponent<tk2dSprite>());

			obj = GameObject.Find("share_weibo");
			obj.GetComponent<tk2dButton>().targetObject = gameObject;
			itemSprite = obj.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b,0);
			shareUISpritesList.Add(obj.GetComponent<tk2dSprite>());

			obj = GameObject.Find("share_paizhao_kuang");
			itemSprite = obj.GetComponent<tk2dSprite>();
			itemSprite.color = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b,0);
			shareUISpritesList.Add(obj.GetComponent<tk2dSprite>());

			screenSprite = GameObject.Find("share_screenshot").GetComponent<SpriteRenderer>();
			screenSprite.color = colorClear;

			shareUI.SetActive(false);
		}

		leftbutton = GameObject.Find("center_ui_left");
		rightbutton = GameObject.Find("center_ui_right");
		// Both pads are shown at 1.4 times their scene scale.
		leftbutton.transform.localScale = new Vector3(1.4f,1.4f,1);
		rightbutton.transform.localScale = new Vector3(1.4f,1.4f,1);

		tipsObj = GameObject.Find("UIbutton_tips_02");
		tipsObj.SetActive(false);

		// The timed hint is only scheduled when the network is usable.
		if (Globel.canUseNetwork) {
			StartCoroutine (showTips());
		}

		StartCoroutine(dealGLBtnDisplay());
	}
#endregion

	/// <summary>
	/// Disables the four top buttons and sets isshowAlert, which makes Update ignore taps until
	/// dismissAlert undoes both.
	/// </summary>
	public void showAlert(){
		homeBtn.GetComponent<tk2dButton>().enabled = false;
		gonglvBtn.GetComponent<tk2dButton>().enabled = false;
		fanhuiBtn.GetComponent<tk2dButton>().enabled = false;
		paizhaoBtn.GetComponent<tk2dButton>().enabled = false;
		isshowAlert = true;
	}

	public void dismissAlert(){
		homeBtn.GetComponent<tk2dButton>().enabled = true;
		gonglvBtn.GetComponent<tk2dButton>().enabled = true;
		fanhuiBtn.GetComponent<tk2dButton>().enabled = true;
		paizhaoBtn.GetComponent<tk2dButton>().enabled = true;
		isshowAlert = false;
	}

	public void CloseShareAlert(){
	}	

	/// <summary>
	/// Marks tips as hidden so a pending showTips won't show them. It re-enables the buttons only
	/// if the power mask exists, because that is the path that disabled them.
	/// </summary>
	public void hiddenGonglvTips(){
		isHiddenTips = true;

		if(tipsObj != null){
			tipsObj.SetActive(false);
		}

		if(gonglvMask != null){
			gonglvMask.SetActive(false);
			dismissAlert();
		}

		if(shareMask != null){
			shareMask.SetActive(false);
		}
	}

	/// <summary>
	/// After 50 seconds, unless the game has ended or tips were hidden, it shows the hint object
	/// and fades it in through changeTintColor.
	/// </summary>
	private IEnumerator showTips(){
		yield return new WaitForSeconds(50f);
		if(GameController.instance.gameState != GameState.End && !isHiddenTips){
			GameObject allObj = GameObject.Find("allobject");
			
			if(tipsObj != null){
				tipsObj.SetActive(true);
			}
			
			if(PayScripts.instance != null && PayScripts.instance.guoguantishi != null){
				guoguaiTishi = (GameObject)GameObject.Instantiate(PayScripts.instance.guoguantishi,new Vector3(-3.5f,2.1f,0),Quaternion.identity); 
				if(tipsObj != null){
					guoguaiTishi.transform.parent = tipsObj.transform;
				}
				
				tk2dSprite spirte1 = guoguaiTishi.GetComponent<tk2dSprite>();
				spirte1.color = new Color(255,255,255,0);
				
				tk2dSprite sprite = guoguaiTishi.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>();
				sprite.color = new Color(255,255,255,0);
				sprite.SetSprite(sprite.Collection,Globel.getLocalizableString("tips"));
				
				StartCoroutine(changeTintColor());
				
				//功率
				if(!PlayerPrefs.HasKey(Globel.getUserId() + "OpenGonglVKey")){
					gonglvMask = new GameObject();
					tk2dSprite sprite1 = gonglvMask.AddComponent<tk2dSprite>();
					sprite1.SetSprite(sprite.Collection,"gonglv_btn_mask");
					sprite1.color = new Color(255,255,255,0);
					
					homeBtn.GetComponent<tk2dButton>().enabled = false;
					gonglvBtn.GetComponent<tk2dButton>().enabled = true;
					fanhuiBtn.GetComponent<tk2dButton>().enabled = false;
					paizhaoBtn.GetComponent<tk2dButton>().enabled = false;
					isshowAlert = true;
				}
			}
		}
	}

	public void hiddenTips(){
		if(tipsObj != null){
			tipsObj.SetActive(false);
		}
	}

	/// <summary>
	/// Blocks input and sets isGameOver, which makes the later share-panel close call gotoNextLevel
	/// as well.
	/// </summary>
	public void showGameOverShare(){
		showAlert();
		isGameOver = true;
		GameController.instance.gotoNextLevel();
	}

	/// <summary>
	/// Ignored while isOpenGL is true or when no share panel was found.
	/// </summary>
	public void paizhao(){
		if (GameController.instance.isOpenGL) {
			return;
		}
		if (screenSprite == null) {
			return;
		}

		showAlert();

		StartCoroutine(changeShareScreenSprite());
	}

	public void ShareClose(){
		StartCoroutine(dismissAplShareUI());
	}

	/// <summary>
	/// The panel fades out while the share call waits one second.
	/// </summary>
	public void ShareToWeixin(){
		ShareClose();

		// The first share per user and language choice is logged once; the stored 0 is only a
		// marker tested with HasKey.
		string key1 = Globel.isChineseLanguage() ? "FirstShareWeixinKey" : "FirstShareFacebookKey";
		if (!PlayerPrefs.HasKey (Globel.getUserId() + key1)) {
			Globel.logAction (key1 + "_" + Application.loadedLevelName);
			PlayerPrefs.SetInt (Globel.getUserId() + key1, 0);
			PlayerPrefs.Save ();
		}

		StartCoroutine (startShareWeixin ());
	}

	private IEnumerator startShareWeixin(){
		yield return new WaitForSeconds (1);

		// Sends the PNG written by changeShareScreenSprite, to ShareWeiXinImg for Chinese and to
		// ShareFaceBookImg otherwise.
		if (Globel.isChineseLanguage ()) {
			SyveRel.ShareWeiXinImg(shareFileName);
		} else {
			SyveRel.ShareFaceBookImg(shareFileName);
		}
	}

	public void ShareToWeibo(){
		ShareClose();
		string key1 = Globel.isChineseLanguage() ? "FirstShareWeiboKey" : "FirstShareTwitterKey";
		if (!PlayerPrefs.HasKey (Globel.getUserId() + key1)) {
			Globel.logAction (key1 + "_" + Application.loadedLevelName);
			PlayerPrefs.SetInt (Globel.getUserId() + key1, 0);
			PlayerPrefs.Save ();
		}

		StartCoroutine (startShareWeibo ());
	}

	private IEnumerator startShareWeibo(){
		yield return new WaitForSeconds (1);

		if (Globel.isChineseLanguage ()) {
			SyveRel.ShareWeiBoImg(shareFileName);
		} else {
			SyveRel.ShareTwitterImg(shareFileName);
		}

	}

	/// <summary>
	/// Captures the frame, writes the PNG, shows the panel with a white flash, then fades the flash
	/// out and the panel in at the same time.
	/// </summary>
	IEnumerator changeShareScreenSprite()
	{
		// ReadPixels must run after the frame is rendered, or it reads an unfinished back buffer.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0, true);
		tex.Apply();
		
		// The PNG bytes are taken before Compress, so the saved file holds the uncompressed
		// capture.
		byte[] imagebytes = tex.EncodeToPNG();        
		tex.Compress(false);	
		
		shareUI.SetActive(true);
		
		//订制分享按钮
		GameObject itemW = GameObject.Find("share_weixin");
		GameObject itemWB = GameObject.Find("share_weibo");
		tk2dSprite itemSprite = itemW.GetComponent<tk2dSprite>();
		itemSprite.SetSprite(itemSprite.Collection, Globel.isChineseLanguage() ? "mm_but_weixin" : "mm_but_f");
		itemSprite = itemWB.GetComponent<tk2dSprite>();
		itemSprite.SetSprite(itemSprite.Collection, Globel.isChineseLanguage() ? "mm_but_weibo" : "mm_but_w");
		
		float totalWidth = tex.width;
		float totalHeight = tex.height;
		// The scale is inverse to the capture size, so the on-screen size doesn't depend on
		// resolution; for 1136 by 640 it gives about 0.343 by 0.336.
		float xxscale = 390/totalWidth;
		float yyscale = 215/totalHeight;
		
		Sprite sprite = Sprite.Create (tex, new Rect (new Vector2(0,0), new Vector2(width,height)), new Vector2(0,0));
		screenSprite.sprite = sprite;	
		screenSprite.transform.localScale = new Vector3(xxscale,yyscale,1);
		
		File.WriteAllBytes(shareFileName,imagebytes);	
		
		shareCapMusic.Play();
		
		shareMask.SetActive(true);
		SpriteRenderer ss = shareMask.GetComponent<SpriteRenderer>();
		// The mask starts opaque; after 0.4 seconds showShareMask fades it down by 0.01 per fixed
		// step, about 100 steps.
		ss.color = new Color(255,255,255,1);
		StartCoroutine(delayShowShareMask());
		
		StartCoroutine(AplShareUI());
	}
	
	/// <summary>
	/// Hides the tips and the pads while the panel is shown, and tells the camera only in the
	/// game-over case.
	/// </summary>
	IEnumerator delayShowShareMask()
	{
		yield return new WaitForSeconds(0.4f);
		isHiddenTips = true;
		GameObject tips = GameObject.Find("UIbutton_tips_02");
		if(tips != null){
			tips.SetActive(false);
		}
		
		GameObject camera = GameObject.Find("tk2dCamera");
		if(camera != null && isGameOver){
			camera.GetComponent<CameraController>().isShowShareUI = true;
		}

		leftbutton.SetActive(false);
		rightbutton.SetActive(false);

		StartCoroutine(showShareMask());
	}

	/// <summary>
	/// Each call lowers alpha by 0.01 and starts a new copy of itself until alpha reaches 0.
	/// </summary>
	IEnumerator showShareMask(){
		yield return new WaitForFixedUpdate();

		SpriteRenderer ss = shareMask.GetComponent<SpriteRenderer>();
		float ap = ss.color.a - 0.01f;
		bool isContinueShow = true;
		if(ap < 0){
			ap = 0;
			isContinueShow = false;
		}
		Color aplColor = new Color(ss.color.r,ss.color.g,ss.color.b,ap);
		ss.color = aplColor;

		if(isContinueShow){
			StartCoroutine(showShareMask());
		}
	}

	/// <summary>
	/// Raises the shared alpha by 0.05 per fixed step, about 20 steps from 0, restarting itself
	/// until it reaches 1, then clamps it to exactly 1.
	/// </summary>
	IEnumerator AplShareUI(){
		yield return new WaitForFixedUpdate();

		shareUIAplCValue += 0.05f;
		for(int i = 0 ; i < shareUISpritesList.Count ; i++){
			tk2dSprite itemSprite = shareUISpritesList[i];
			Color aplColor = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b,shareUIAplCValue);
			itemSprite.color = aplColor;
		}

		Color aplColor1 = new Color(255,255,255,shareUIAplCValue);
		screenSprite.color = aplColor1;
	
		if(shareUIAplCValue < 1){
			StartCoroutine(AplShareUI());
		}else{
			shareUIAplCValue = 1;
		}
	}

	/// <summary>
	/// Fade-out mirror of AplShareUI. At zero it hides the panel, unblocks input, and either
	/// advances the level (game over) or restores the pads and tips.
	/// </summary>
	IEnumerator dismissAplShareUI(){
		yield return new WaitForFixedUpdate();
		
		shareUIAplCValue -= 0.05f;
		for(int i = 0 ; i < shareUISpritesList.Count ; i++){
			tk2dSprite itemSprite = shareUISpritesList[i];
			Color aplColor = new Color(itemSprite.color.r,itemSprite.color.g,itemSprite.color.b,shareUIAplCValue);
			itemSprite.color = aplColor;
		}
		
		Color aplColor1 = new Color(255,255,255,shareUIAplCValue);
		screenSprite.color = aplColor1;
		
		if(shareUIAplCValue > 0){
			StartCoroutine(dismissAplShareUI());
		}else{
			shareUI.SetActive(false);

			dismissAlert();

			if(isGameOver){
				GameController.instance.gotoNextLevel();
			}else{
				leftbutton.SetActive(true);
				rightbutton.SetActive(true);
				isHiddenTips = false;
			}
		}
	}

	/// <summary>
	/// Shows the panel after one second and, if shareTex is set, puts it on the screenshot renderer
	/// at a 312 by 172 target size.
	/// </summary>
	private IEnumerator showShareUI(){
		yield return new WaitForSeconds(1);

		int width = Screen.width;
		int height = Screen.height;

		shareUI.SetActive(true);
		
		if(shareTex != null){
			Texture2D tex = shareTex;
			tex.Apply();

			GameObject itemW = GameObject.Find("share_weixin");
			GameObject itemWB = GameObject.Find("share_weibo");
			tk2dSprite itemSprite = itemW.GetComponent<tk2dSprite>();
			itemSprite.SetSprite(itemSprite.Collection, Globel.isChineseLanguage() ? "mm_but_weixin" : "mm_but_f");
			itemSprite = itemWB.GetComponent<tk2dSprite>();
			itemSprite.SetSprite(itemSprite.Collection, Globel.isChineseLanguage() ? "mm_but_weibo" : "mm_but_w");

			float totalWidth = tex.width;
			float totalHeight = tex.height;
			float xxscale = 312/totalWidth;
			float yyscale = 172/totalHeight;

			Sprite sprite = Sprite.Create (tex, new Rect (new Vector2(0,0), new Vector2(width,height)), new Vector2(0,0));
			screenSprite.sprite = sprite;	
			screenSprite.transform.localScale = new Vector3(xxscale,yyscale,1);
		}
	}

	/// <summary>
	/// Raises the hint's alpha by 0.05 about every 0.01 seconds, clamped at 1. The same alpha goes
	/// to the hint, its first child and the power mask if it exists.
	/// </summary>
	IEnumerator changeTintColor(){
		yield return new WaitForSeconds(0.01f);

		tk2dSprite spirte1 = guoguaiTishi.GetComponent<tk2dSprite>();
		float apl = spirte1.color.a + 0.05f;
		if(apl > 1){
			apl = 1;
		}
		spirte1.color = new Color(255,255,255,apl);

		tk2dSprite sprite = guoguaiTishi.transform.GetChild(0).gameObject.GetComponent<tk2dSprite>();
		sprite.color = new Color(255,255,255,apl);

		if(gonglvMask != null){
			sprite = gonglvMask.GetComponent<tk2dSprite>();
			sprite.color = new Color(255,255,255,apl);
		}

		if(apl < 1){
			StartCoroutine(changeTintColor());
		}
	}

	/// <summary>
	/// Shows the power button only when the network is usable, half a second after start.
	/// </summary>
	private IEnumerator dealGLBtnDisplay(){
		yield return new WaitForSeconds(0.5f);
		gonglvBtn.SetActive(Globel.canUseNetwork);
	}

	// Update is called once per frame
#region touch的动画方式
	void Update () {
		// The order matters: an open alert blocks everything, then the end state hides the
		// highlights, then a UI touch swallows taps until release.
		if(isshowAlert){
			return;
		}

		if(GameController.instance.gameState == GameState.End || isGameOver){
			if(go != null){
				go.SetActive(false);
				go2.SetActive(false);
			}

			return;
		}

		if(touchUI){
			if (Input.GetMouseButtonUp(0)) {
				touchUI = false;
			}
			return;
		}
		if (lefthand == null) {
			lefthand = GameObject.Find("hand_dingwei_left");
			righthand = GameObject.Find("hand_dingwei_right");
		}

		//控制手的主要方法，点击时的触发事件
		if(Input.GetMouseButtonDown(0) && CanMoveRole){
			touchPos = Input.mousePosition;
			clickAction();
		}

	}

	/// <summary>
	/// Public switch that lets other code stop taps from moving the hands.
	/// </summary>
	public bool CanMoveRole = true;
	/// <summary>
	/// Reads go and go2 after the delay, so it hides the highlights lit by the same click that
	/// started it and each highlight only flashes briefly.
	/// </summary>
	private IEnumerator dismissGo(){
		yield return new WaitForSeconds(0.01f);
		
		if(go != null){
			go.SetActive(false);
			go2.SetActive(false);
		}
	}
		
	//根据不同的触摸位置确定方向和移动的手
	Vector3 touchPos = Vector3.zero ;
	private void clickAction(){
		StartCoroutine(dismissGo());
		//点击屏幕上部对手没影响
		if(touchPos.y < Screen.height * 0.8){
			if(leftHandClickTimes == 0 && rightHandClickTimes ==0)
			{
				if(touchPos.x <= xPos){
					leftHandClickTimes = 1;
					Globel.logAction("FirstClickLeftHand_" + Application.loadedLevelName);
				}else{
					rightHandClickTimes = 1;
					Globel.logAction("FirstClickRightHand_" + Application.loadedLevelName);
				}
			}
			// The larger axis of the offset from the pad's screen position decides the direction,
			// and ties go vertical. For example, a tap at (200,300) with the pad at (150,280)
			// gives dx 50 and dy 20, so Right.
			if(touchPos.x <= xPos){
				Vector3 uiPos = Camera.main.WorldToScreenPoint(leftbutton.transform.position);
				
				float dx = touchPos.x - uiPos.x;
				float dy = touchPos.y - uiPos.y;
				//左手
				if(Mathf.Abs(dx) > Mathf.Abs(dy)){
					if(dx > 0){
						lefthand.SendMessage("Right");
						Debug.Log(Time.time+"direct=0-2");
						go = leftbutton.transform.GetChild(0).GetChild(1).gameObject;
						go.SetActive(true);
						
						go2 = leftbutton.transform.GetChild(1).GetChild(1).gameObject;
						go2.SetActive(true);
					}else{
						lefthand.SendMessage("Left");
						Debug.Log(Time.time+"direct=0-4");
						go = leftbutton.transform.GetChild(0).GetChild(0).gameObject;
						go.SetActive(true);
						
						go2 = leftbutton.transform.GetChild(1).GetChild(0).gameObject;
						go2.SetActive(true);
						
					}
				}else{
					if(dy > 0 ){
						lefthand.SendMessage("Up");
						Debug.Log(Time.time+"direct=0-1");
						go = leftbutton.transform.GetChild(0).GetChild(2).gameObject;
						go.SetActive(true);
						
						go2 = leftbutton.transform.GetChild(1).GetChild(2).gameObject;
						go2.SetActive(true);
						
					}else{
						lefthand.SendMessage("Down");
						Debug.Log(Time.time+"direct=0-3");
						go = leftbutton.transform.GetChild(0).GetChild(3).gameObject;
						go.SetActive(true);
						
						go2 = leftbutton.transform.GetChild(1).GetChild(3).gameObject;
						go2.SetActive(true);
					}
				}
				
			}else{
				Vector3 uiPos = Camera.main.WorldToScreenPoint(rightbutton.transform.position);
				float dx = touchPos.x - uiPos.x;
				float dy = touchPos.y - uiPos.y;
				//右手
				if(Mathf.Abs(dx) > Mathf.Abs(dy)){
					if(dx > 0){
						righthand.SendMessage("Right");
						Debug.Log(Time.time+"direct=1-2");
						go = rightbutton.transform.GetChild(0).GetChild(1).gameObject;
						go.SetActive(true);
						
						go2 = rightbutton.transform.GetChild(1).GetChild(1).gameObject;
						go2.SetActive(true);


					}else{
						righthand.SendMessage("Left");
						Debug.Log(Time.time+"direct=1-4");
						go = rightbutton.transform.GetChild(0).GetChild(0).gameObject;
						go.SetActive(true);
						
						go2 = rightbutton.transform.GetChild(1).GetChild(0).gameObject;
						go2.SetActive(true);
						
					}
				}else{
					if(dy > 0 ){
						righthand.SendMessage("Up");
						Debug.Log(Time.time+"direct=1-1");
						go = rightbutton.transform.GetChild(0).GetChild(2).gameObject;
						go.SetActive(true);
						
						go2 = rightbutton.transform.GetChild(1).GetChild(2).gameObject;
						go2.SetActive(true);
					}else{
						righthand.SendMessage("Down");
						Debug.Log(Time.time+"direct=1-3");
						go = rightbutton.transform.GetChild(0).GetChild(3).gameObject;
						go.SetActive(true);
						
						go2 = rightbutton.transform.GetChild(1).GetChild(3).gameObject;
						go2.SetActive(true);
					}
				}
			}
		}
	}
#endregion

	
}
