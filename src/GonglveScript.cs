/*
 * Runs a level's hint screen together with its buy, free and rewarded-ad panels. Awake swaps in
 * fresh panel copies from PayScripts, and Start tints them by level band and points their buttons
 * at this object. OpenGL either starts a fade straight away or shows the panels. The fade path is
 * a reward key for this level, a positive Globel.total_count, or the level being listed in
 * Globel.locklevels. Update uses the lockgl/closegl/back/back2 flags to fade the black overlay,
 * calling Show or UnShow at full alpha. GameController.instance.isOpenGL is a shared busy flag:
 * OpenGL checks it and sets it, and finishBuy and UnShow clear it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;
using LitJson;
using System.Collections;
using System.Collections.Generic;

public class GonglveScript : MonoBehaviour
{
    /// <summary>
    /// Any BuyUI/FreeUI already in the scene is destroyed and replaced with instances of the
    /// PayScripts prefabs, so the rest of this script works on copies it owns.
    /// </summary>
    void Awake ()
	{
		buyUI =  GameObject.Find ("BuyUI");
		Destroy (buyUI);
		freeUI = GameObject.Find("FreeUI");
		Destroy(freeUI);
		buyUI = Instantiate (PayScripts.instance.buyUI)as GameObject;
		freeUI = Instantiate (PayScripts.instance.freeUI)as GameObject;		
				
	}

    // Use this for initialization
    void Start()
    {
		if(Globel.saveCurrentGonggaoDay()){
			PayScripts.instance.restartLogin();
		}
		GameObject tint = GameObject.Find("tint");
		if(tint!=null){
			tk2dSprite tintspirit = tint.GetComponent<tk2dSprite>();
			// Levels above 4 get the "zhangjie_tint2" sprite, so level 5 uses tint2 and level 4
			// uses tint.
			if(level >4){
				tintspirit.SetSprite(tintspirit.Collection,Globel.getLocalizableString("zhangjie_tint2"));
			}else{
				tintspirit.SetSprite(tintspirit.Collection,Globel.getLocalizableString("zhangjie_tint"));
			}
		}
		// Holds the highest level entered per user, defaulting to 1. On a fresh profile level 1
		// logs EnterLevel, because 1<1 is false, while level 2 logs FirstEnterLevel and stores 2.
		int firstEnterLevel = PlayerPrefs.GetInt(Globel.getUserId()+"FirstEnterLevel_Key",1);
		if(firstEnterLevel<level){
			Globel.logAction("FirstEnterLevel_" +Application.loadedLevelName);
			PlayerPrefs.SetInt(Globel.getUserId()+"FirstEnterLevel_Key",level);
			PlayerPrefs.Save();
		}else {
			Globel.logAction("EnterLevel_" +Application.loadedLevelName);
		}
		
		
        // This object must exist, since GetComponent is called on the Find result without a check.
        GameObject useGL = GameObject.Find("UIbutton_usegonglvebutton");
        useGL.GetComponent<tk2dButton>().targetObject = this.gameObject;
		
		GameObject freeNeiRong = freeUI.transform.Find("Free_neirong").gameObject;
		if(freeNeiRong!=null){
			freeNeiRong.transform.localPosition=new Vector3(0,0,0);
		}
		
		GameObject freeBtn = freeUI.transform.Find("FreeBtn").gameObject;
		if(freeBtn!=null){
			freeBtn.GetComponent<tk2dButton>().targetObject = this.gameObject;
			freeBtn.transform.localPosition = new Vector3(0,-0.64f,0);
			tk2dSprite ts = freeBtn.GetComponent<tk2dSprite>();
			ts.color=getFreeBtnColor();
		}
		freeBtn = freeUI.transform.Find("bg").gameObject;
		if(freeBtn!=null){
			tk2dSprite ts = freeBtn.GetComponent<tk2dSprite>();
			ts.color=getFreeBgColor();
		}
		tk2dSprite buyui = buyUI.GetComponent<tk2dSprite>();
		buyui.color = getBuyColor();
		GameObject buy = buyUI.transform.Find("Buy").gameObject;
		if(buy!=null){
			tk2dSprite buyts = buy.GetComponent<tk2dSprite>();
			buyts.color=getBuyBtnColor();
		}
		
		GameObject free = freeUI.transform.Find("FreeBtnTxt").gameObject;
		if(free!=null){
			free.transform.localPosition = new Vector3(0,-0.64f,0);
			tk2dSprite freeBtns = free.GetComponent<tk2dSprite>();
			freeBtns.SetSprite(freeBtns.Collection,Globel.getLocalizableString("free_goumai_ads"));
		}
		//Buy cancle_buy
		GameObject buyCancle = buyUI.transform.Find("cancle_buy").gameObject;
		if(buyCancle!=null){
			buyCancle.GetComponent<tk2dButton>().targetObject = this.gameObject;
			tk2dSprite cancletk = buyCancle.GetComponent<tk2dSprite>();
			cancletk.color= getCancelColor();
		}
		buyCancle = freeUI.transform.Find("cancle_free").gameObject;
		if(buyCancle!=null){
			buyCancle.GetComponent<tk2dButton>().targetObject = this.gameObject;
			tk2dSprite cancletk = buyCancle.GetComponent<tk2dSprite>();
			cancletk.color= getCancelColor();
		}
		// Both panels stay hidden until OpenGL finds no free way to open the hint.
		freeUI.SetActive (false);
		buyUI.SetActive (false);
		// Transform.Find also finds inactive children, so this still works after the panels were
		// deactivated above.
		GameObject freeTitle = freeUI.transform.Find("Free_neirong").gameObject;
		if(freeTitle!=null){
			tk2dSprite freeSparite = freeTitle.GetComponent<tk2dSprite>();
			freeSparite.SetSprite(freeSparite.Collection,Globel.getLocalizableString("free_mianfeihuode"));
		}
		
        // black, allobject and gonglveUI must exist by these names. gonglveUI is looked up before
        // it is deactivated below, because GameObject.Find skips inactive objects.
        black = GameObject.Find("black").GetComponent<SpriteRenderer>();
        allobject = GameObject.Find("allobject");
        gonglveUI = GameObject.Find("gonglveUI");

        GameObject targetGO = GameObject.Find("Target");
        if (targetGO != null)
        {
            // Reparenting puts Target under allobject, so it is hidden along with it when Show
            // deactivates allobject.
            targetGO.transform.parent = allobject.transform;
        }
		
		GameObject weixind = GameObject.Find("weixin");
		if(weixind!=null){
			tk2dButton wxb =weixind.GetComponent<tk2dButton>();
			wxb.targetObject = this.gameObject;
		}
        gonglveUI.SetActive(false);
		GameController.instance.level=level;
    }
	
	
	
	
	/// <summary>
	/// Picks the tint sprite, the panel colours, the reward key and the locklevels check.
	/// </summary>
	public int level;
	
	/// <summary>
	/// The colour bands are level &lt;7, 7–12, 13–18, 19–24, 25–30 and ≥31. Level 12 falls in the
	/// second band and level 13 in the third. The other colour getters use the same thresholds.
	/// </summary>
	private Color getFreeBgColor(){
		if(level<7){
			return new Color(0.8f,0.47843137f,0.47058824f,1);
		}else if(level<13){
			return new Color(0.36078432f,0.3882353f,0.5058824f,1);
		}else if(level<19){
			return new Color(0.4f,0.24705882f,0.34117648f,1);
		}else if(level<25){
			return new Color(0.3529412f,0.3019608f,0.41960785f,1);
		}else if(level<31){
			return new Color(0.101960786f,0.21176471f,0.38431373f,1);
		}else {
			return new Color(0.101960786f,0.21176471f,0.38431373f,1);
		}
	}
	/// <summary>
	/// Only levels below 7 get full alpha here; higher bands use the reduced alpha value.
	/// </summary>
	private Color getFreeBtnColor(){
		if(level<7){
			return new Color(0.69411767f,0.35686275f,0.34901962f,1);
		}else if(level<13){
			return new Color(0.2784314f,0.15294118f,0.3882353f,0.39215687f);
		}else if(level<19){
			return new Color(0.2784314f,0.15294118f,0.3882353f,0.39215687f);
		}else if(level<25){
			return new Color(0.23921569f,0.14901961f,0.30980393f,0.39215687f);
		}else if(level<31){
			return new Color(0.23137255f,0.5294118f,0.77254903f,0.39215687f);
		}else{
			return new Color(0.23137255f,0.5294118f,0.77254903f,0.39215687f);
		}
	}
	private Color getBuyColor(){
		if(level<7){
			return new Color(0.8f,0.47843137f,0.47058824f,1);
		}else if(level<13){
			return new Color(0.36078432f,0.3882353f,0.5058824f,1);
		}else if(level<19){
			return new Color(0.4f,0.24705882f,0.34117648f,1);
		}else if(level<25){
			return new Color(0.3529412f,0.3019608f,0.41960785f,1);
		}else if(level<31){
			return new Color(0.3529412f,0.3019608f,0.41960785f,1);
		}else{
			return new Color(0.3529412f,0.3019608f,0.41960785f,1);
		}
	}
	private Color getBuyBtnColor(){
		if(level<7){
			return new Color(0.69411767f,0.35686275f,0.34901962f,1);
		}else if(level<13){
			return new Color(0.2784314f,0.15294118f,0.3882353f,0.39215687f);
		}else if(level<19){
			return new Color(0.02745098f,0.07450981f,0.1882353f,0.39215687f);
		}else if(level<25){
			return new Color(0.23921569f,0.14901961f,0.30980393f,0.39215687f);
		}else if(level<31){
			return new Color(0.23137255f,0.5294118f,0.77254903f,0.39215687f);
		}else{
			return new Color(0.23137255f,0.5294118f,0.77254903f,0.39215687f);
		}
	}
	private Color getCancelColor(){
		if(level<7){
			return new Color(0.69411767f,0.35686275f,0.34901962f,1);
		}else if(level<13){
			return new Color(0.2784314f,0.15294118f,0.3882353f,0.39215687f);
		}else if(level<19){
			return new Color(0.02745098f,0.07450981f,0.1882353f,0.39215687f);
		}else if(level<25){
			return new Color(0.23921569f,0.14901961f,0.30980393f,0.39215687f);
		}else if(level<31){
			return new Color(0.23137255f,0.5294118f,0.77254903f,0.39215687f);
		}else{
			return new Color(0.23137255f,0.5294118f,0.77254903f,0.39215687f);
		}
	}
	
    private void ShowAd( ){
	
		Debug.Log ("GonglveScript.ShowAd..");
		// Both panels are hidden first. If no ad is ready, UnShow clears the busy flag and
		// restores movement.
		buyUI.SetActive (false);
		freeUI.SetActive (false);
		if (!Advertisement.IsReady(RewardedZoneId))
		{
			Debug.Log ("GonglveScript.ShowAd..not ready");
			UnShow();
			return;
		}
		
		if (GameObject.Find ("TouchMoveController") != null) {
			GameObject.Find ("TouchMoveController").GetComponent<TouchMoveController> ().showAlert ();
		}
		if (Advertisement.IsReady(RewardedZoneId))
		{
			Debug.Log ("GonglveScript.ShowAd..1");
			// reward_count is decremented and showADtime set before the ad plays, whatever the
			// result turns out to be.
			Globel.reward_count--;
			Globel.showADtime = Time.time;
			// HandleShowResult runs when the ad ends.
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show(RewardedZoneId, options);
		}
		else {
			Debug.Log ("GonglveScript.ShowAd..2");
			UnShow();
		}
	}
	private string getRewardLevelKey(){
		// Level 3 gives "rewardlevelKey3"; every caller adds the user id in front.
		return "rewardlevelKey"+level;
	}
	
	/// <summary>
	/// Only Finished starts the fade and Show. It stores the per-level key first, and that key is
	/// what makes Show skip the credit deduction.
	/// </summary>
	private void HandleShowResult (ShowResult result) {
		Debug.Log ("GonglvScript.HandleShowResult...");
		if (GameObject.Find ("TouchMoveController") != null) {
			GameObject.Find ("TouchMoveController").GetComponent<TouchMoveController> ().dismissAlert ();
		}
		// UnShow clears isOpenGL before the result is examined, so Skipped and Failed leave the
		// player free to move with the hint closed.
		UnShow();
		switch (result)
		{
			case ShowResult.Finished:
				Debug.Log ("The ad was successfully shown.");
				
				
				string keyId = getRewardLevelKey();
				PlayerPrefs.SetInt(Globel.getUserId()+keyId,1);
				PlayerPrefs.Save();
				
				
				colorchange = 0;
				lockgl = true;
				break;
			case ShowResult.Skipped:
				Debug.Log ("The ad was skipped before reaching the end.");
				break;
			case ShowResult.Failed:
				Debug.LogError ("The ad failed to be shown.");
				break;
		}
	}
    //攻略button的事件，当点击这个按钮时会触发他，
    //每个场景必须有一个名称为UIbutton_gonglvebutton的sprite可被点击
    public string glname;
    public void OpenGL()
    {
		// Blocks reopening while an open or purchase is still pending, and after the game has
		// ended.
		if(GameController.instance.isOpenGL){
			return;
		}
		if(GameController.instance.gameState == GameState.End){
			return;
		}
        ButtonSoundController.instane.PlaySound();
		// UnShow clears any previous hint instance and the busy flag; the flag is set again
		// further down.
		UnShow();
		isShowGonglv =true;
        lockgl = false;

        closegl = false;

        back = false;

        back2 = false;
        
        // The key is only written further down, so a user's first call logs FirstOpenGL and later
        // calls log OpenGL.
        if(PlayerPrefs.HasKey(Globel.getUserId()+"OpenGonglVKey")){
			Globel.logAction("OpenGL_"+Application.loadedLevelName);
		}else{
			Globel.logAction("FirstOpenGL_"+Application.loadedLevelName);
		}
        GameObject touchMonveControllergl = GameObject.Find("TouchMoveController");
        if (touchMonveControllergl != null)
        {
            TouchMoveController tmc = touchMonveControllergl.GetComponent<TouchMoveController>();
            tmc.hiddenGonglvTips();
            tmc.CanMoveRole = false;
            tmc.showAlert();
        }
		GameController.instance.isOpenGL = true;
		PlayerPrefs.SetInt (Globel.getUserId()+"OpenGonglVKey", 1);
		PlayerPrefs.Save ();
        
        
		string keyId = getRewardLevelKey();
        // There are three ways in, checked in order. Only the reward-key and locklevels paths
        // escape the total_count decrement in Show.
        if (PlayerPrefs.HasKey(Globel.getUserId()+keyId))
        {
		   
  
            colorchange = 0;
            lockgl = true;
        }
        else if (Globel.total_count > 0)
        {

            colorchange = 0;
            lockgl = true;

        }else if(Globel.locklevels.Contains(level)){
		
			colorchange = 0;
            lockgl = true;
		
		}else {
            // Neither panel is dismissed here, so isOpenGL stays true until Buy, Cancel or ShowAd
            // resolves it.
            UnityEngine.Debug.Log("次数不够需要购买");
            if (buyUI != null)
            {
                buyUI.SetActive(true);
				freeUI.SetActive (true);
            }

        }
    }
	public void sucRewardAd(){
		// Starts the fade-in only while total_count is positive; nothing else is checked.
		if(Globel.total_count > 0){
			 colorchange = 0;
			 lockgl = true;
		}
	}
	
	/// <summary>
	/// Started by Buy through its string name. It waits 2 seconds and then calls finishBuy
	/// unconditionally, whatever the purchase outcome.
	/// </summary>
	IEnumerator autoFinishBuy() {
    	yield return new WaitForSeconds(2);
		finishBuy();
	}
	public bool isBuying(){
		return GameController.instance.isOpenGL;
	}
	/// <summary>
	/// Shared release step used by Cancel, CloseGL and UnShow. It restores role movement, dismisses
	/// the alert and clears isOpenGL.
	/// </summary>
	public void finishBuy(){
		GameObject touchMonveControllergl = GameObject.Find("TouchMoveController");
        if (touchMonveControllergl != null)
        {
            TouchMoveController tmc = touchMonveControllergl.GetComponent<TouchMoveController>();
            tmc.CanMoveRole = true;
            tmc.dismissAlert();
        }
		GameController.instance.isOpenGL=false;
	}
    //购买
    private void Buy()
    {
		ButtonSoundController.instane.PlaySound();
        buyUI.SetActive(false);
		freeUI.SetActive(false);
        
        Globel.logAction("StartBuyGL");
        // The product id is fixed; handling of the purchase result happens outside this class.
        PayScripts.instance.Purchase("com.eltavex.loveengine.cheats");
        StartCoroutine("autoFinishBuy");
    }
    //取消
    private void Cancel()
    {
		// Update also calls this on the Android Escape key, even when no panel is showing.
		finishBuy();
		GameController.instance.isOpenGL = false;
		ButtonSoundController.instane.PlaySound();
        buyUI.SetActive(false);
		freeUI.SetActive(false);
		isShowGonglv =false;
		GameObject touchMonveControllergl = GameObject.Find("TouchMoveController");
		if (touchMonveControllergl != null)
        {
            TouchMoveController tmc = touchMonveControllergl.GetComponent<TouchMoveController>();
            tmc.CanMoveRole = true;
        }
    }
    //关闭攻略
    public void CloseGL()
    {
		// Starts the fade-out: Update raises closechange from 0 and calls UnShow once it reaches
		// 1.
		finishBuy();
		GameController.instance.isOpenGL = false;
		ButtonSoundController.instane.PlaySound();
		isShowGonglv =false;
		lockgl = false;
		back = false;
		back2 = false;
		closegl = true;
		closechange = 0;
		// allobjectgl is only non-null after Show has instantiated the hint prefab.
		if (allobjectgl != null)
		{
			GonglveGameController status = allobjectgl.GetComponent <GonglveGameController>();
			status.isCloseGL = true;

		}
    }
    //显示攻略
    private void Show()
    {
		string keyId = getRewardLevelKey();
		// The isUserGonglv guard limits the deduction to one per script instance, and only for
		// levels with no reward key and not in locklevels.
		if(!PlayerPrefs.HasKey(Globel.getUserId()+keyId) && !Globel.locklevels.Contains(level) &&!isUserGonglv){
			isUserGonglv  = true;
			Globel.total_count--;
			Globel.changegonglueui = true;
			PayScripts.instance.UserUseStrategy(level);
		}
        allobject.SetActive(false);
        gonglveUI.SetActive(true);
        
        // glname is a Resources path. The instance and title are kept so UnShow can destroy them.
        allobjectgl = Instantiate(Resources.Load(glname), Vector3.zero, Quaternion.identity) as GameObject;
        glTitle = Instantiate(Resources.Load("gonglvTitle"), Vector3.zero, Quaternion.identity) as GameObject;
		tk2dSprite titlespirit = glTitle.GetComponent<tk2dSprite>();
		string titlename ="gonglv_title";
		titlespirit.SetSprite(titlespirit.Collection, Globel.getLocalizableString(titlename));
		
    }

    //隐藏攻略界面
    private void UnShow()
    {
		finishBuy();
		GameController.instance.isOpenGL = false;
		// finishBuy has already restored movement and cleared isOpenGL, so this early return still
		// releases the player when nothing is shown.
		if(allobjectgl==null){
			return;
		}
        gonglveUI.SetActive(false);
        allobject.SetActive(true);
        if (allobjectgl != null)
        {
            Destroy(allobjectgl);
            allobjectgl = null;
        }
        if (glTitle != null)
        {
            Destroy(glTitle);
            glTitle = null;
        }
        GameObject touchMonveControllergl = GameObject.Find("TouchMoveController");
        if (touchMonveControllergl != null)
        {
            TouchMoveController tmc = touchMonveControllergl.GetComponent<TouchMoveController>();
            tmc.CanMoveRole = true;
        }
    }

    /// <summary>
    /// Instances created in Awake and owned by this script.
    /// </summary>
    GameObject buyUI;
    GameObject freeUI;
    SpriteRenderer black;
    /// <summary>
    /// Placement id passed to Advertisement.IsReady and Show.
    /// </summary>
    const string RewardedZoneId = "rewardedVideo";
    GameObject allobject;
    GameObject gonglveUI;
    GameObject allobjectgl;

    GameObject glTitle;

    /// <summary>
    /// lockgl means a fade-in is pending and closegl a fade-out. back and back2 fade colorchange
    /// from 1 back to 0 afterwards.
    /// </summary>
    bool lockgl;
    bool closegl;
    bool back;
    bool back2;
    float colorchange;
    float closechange;
    
    bool isShowGonglv =false;
    /// <summary>
    /// Set once Show has charged this level, so it is charged again only after the script is
    /// reloaded.
    /// </summary>
    bool isUserGonglv = false;

    /// <summary>
    /// Runs the fade each frame. With a step of 0.25, colorchange goes 0.25, 0.5, 0.75, 1.0. On the
    /// fifth frame 1&lt;1 fails, so Show runs, lockgl clears and back starts fading down from 1.
    /// </summary>
    void Update()
    {
		if(Application.platform ==RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)){
			Cancel();
		}
        if (lockgl)
        {
            if (colorchange < 1)
            {
                colorchange = colorchange + Globel.colorChangeSpeed;
            }
            else
            {
                // back is set before Show. From the next frame lockgl is false, so the back block
                // takes over.
                back = true;

                Show();
                colorchange = 1;
                lockgl = false;

            }
            black.color = new Color(255, 255, 255, colorchange);
            // Returning here keeps the back/back2 blocks from running while the fade-in is still
            // in progress.
            return;
        }
        else if (closegl)
        {
            if (closechange < 1)
            {
                closechange = closechange + Globel.colorChangeSpeed;
            }
            else
            {
                back2 = true;

                UnShow();
                // back2 fades colorchange rather than closechange, so colorchange is set to 1.
                // With no return, the back2 block starts fading in this same frame.
                colorchange = 1;
                closegl = false;

            }
            black.color = new Color(255, 255, 255, closechange);

        }

        if (back)
        {
            if (colorchange > 0)
            {
                colorchange = colorchange - Globel.colorChangeSpeed;
            }
            else
            {
                colorchange = 0;
                back = false;
            }
            black.color = new Color(255, 255, 255, colorchange);
        }
        if (back2)
        {
            if (colorchange > 0)
            {
                colorchange = colorchange - Globel.colorChangeSpeed;
            }
            else
            {
                colorchange = 0;
                back2 = false;
            }
            black.color = new Color(255, 255, 255, colorchange);
        }

    }

}
