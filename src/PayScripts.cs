/*
 * Keeps one persistent object that links the game's purchases, strategy unlocks, ad rewards and
 * level progress to a remote server and to native platform code. Single-string methods such as
 * PurchaseSuccess, GetID and ProvideContent have no caller in this class and fit Unity's
 * message-by-name callbacks. Requests are coroutines that POST the device id with WWWForm. Each
 * non-empty JSON reply goes to parserJson, which copies counters, the max level and the unlocked
 * levels into static Globel state, then raises Globel.changegonglueui. Start swaps the endpoints
 * to the Android set before its first login. Chapter music is loaded into inspector arrays by
 * staggered coroutines.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;
using SingleSDKForUnity;
using SRDebugger;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


public class PayScripts : MonoBehaviour {

    /// <summary>
    /// Set by Awake (or by Start if still null) and cleared by destoryPay, so a later scene's copy
    /// can take over.
    /// </summary>
    public static PayScripts instance;
    [SerializeField]
    public System.Collections.Generic.List<string> productInfo = new System.Collections.Generic.List<string>();

    /// <summary>
    /// Written by index in loadMusic, so the inspector array must already hold at least as many
    /// slots as there are assets under the mp3 resources folder.
    /// </summary>
    public AudioClip[] musicSource;
	/// <summary>
	/// Each chapter array is filled by loadChapterMusic in Resources.LoadAll order and must be
	/// pre-sized to hold every clip in that chapter's folder.
	/// </summary>
	public AudioClip[] musicChapter1;
	public AudioClip[] musicChapter2;
	public AudioClip[] musicChapter3;
	public AudioClip[] musicChapter4;
	public AudioClip[] musicChapter5;

    public 	int[] musicNumChapter1;
    public  int[] musicNumChapter2;
    public  int[] musicNumChapter3;
    public  int[] musicNumChapter4;
    public  int[] musicNumChapter5;
	public GameObject guoguantishi; 
	public GameObject musictishi; 
	public GameObject buyUI; 
	public GameObject freeUI; 
	/// <summary>
	/// Set true before loading begins, so a second startloadMusic call returns at once even while
	/// the first coroutines are still waiting.
	/// </summary>
	public bool musicHasFinishLoad;

	public string language;

#region IOS startings 
	/// <summary>
	/// "__Internal" binds these to functions linked into the iOS app binary itself.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void deviceIdKey ();

	[DllImport ("__Internal")]
	private static extern void InitIAPManager ();

	[DllImport ("__Internal")]
	private static extern bool IsProductAvailable ();

	[DllImport ("__Internal")]
	private static extern void RequstProductInfo (string s);

	[DllImport ("__Internal")]
	private static extern void BuyProduct (string s);
	[DllImport ("__Internal")]
	private static extern void finishTransform ();

	[DllImport ("__Internal")]
	private static extern void CurIOSLang ();

	[DllImport ("__Internal")]
	private static extern void yaoqingFBIOS ();
	[DllImport ("__Internal")]
	private static extern void failShowADAlertIOS ();
	
	public void fetchCurrentLang(){
		Globel.initLanguage();
	}
	public void yaoqingFB(){
	}
	public void failShowADAlert(){
	}


	/// <summary>
	/// The reported language is stored on this component before Globel reinitialises its language.
	/// </summary>
	public void notiCurrentLang(string lang){
		language = lang;
		Globel.initLanguage();

	}
	/// <summary>
	/// The argument is ignored; only a foreground or background action is logged.
	/// </summary>
	public void enterLoveGame(string nn){
		Globel.logAction("GameAppEnterForeground");
	}
	public void exitLoveGame(string nn){
		Globel.logAction("GameAppEnterBackground");
	}

#endregion

	/// <summary>
	/// Reset to empty when each buy request finishes.
	/// </summary>
	private string oderId = string.Empty;

	/// <summary>
	/// Receipt stored by ProvideContent and sent as the transaction id in purchaseSucLog; it stays
	/// empty until ProvideContent has run.
	/// </summary>
	private string transformId = string.Empty;

	#region URL
	/// <summary>
	/// These endpoints only hold until Start overwrites all six with their Android-script
	/// counterparts.
	/// </summary>
	private string loginurl = "http://game-server.example/LoveServer/strageServerIOS.php?m=login";
	
	private string buyurl = "http://game-server.example/LoveServer/strageServerIOS.php?m=buy";
	
	private string costurl = "http://game-server.example/LoveServer/strageServerIOS.php?m=cost";
	
	private string rewardurl = "http://game-server.example/LoveServer/strageServerIOS.php?m=rewardAd";
	
	private string showADurl = "http://game-server.example/LoveServer/strageServerIOS.php?m=showAd";
	
	private string finishLevelUrl = "http://game-server.example/LoveServer/strageServerIOS.php?m=finishLevel";

#endregion

    #region anndroid
    /// <summary>
    /// The first copy survives scene loads; any later copy destroys itself, so scene-placed
    /// duplicates never run twice.
    /// </summary>
    void Awake()
	{
		if(instance==null)
		{
			instance=this;
			DontDestroyOnLoad(transform.gameObject);
		}
		else
		{
			Destroy(transform.gameObject);
		}
		
	}

	/// <summary>
	/// Clearing instance lets a fresh PayScripts in a later scene become the singleton in its
	/// Awake.
	/// </summary>
	public void destoryPay(){
		Destroy(transform.gameObject);
		instance = null;
	}
    public void switchToLogin(string s)
    {
        Application.LoadLevel("login");
    }
    /// <summary>
    /// The returned user id doubles as Globel.device_id, which every later request sends.
    /// </summary>
    private void loginSuc(string userId)
    {
        Globel.device_id = userId;
        Globel.loginLog();
        Application.LoadLevel("anull");
    }
    public void getAppUrl(string url)
    {
        Globel.app_url = url;
    }
	/// <summary>
	/// The endpoints are replaced before UserLogin, so the first login already goes to the Android
	/// script. The SDK is given this object's name so that its replies arrive at CallBack.
	/// </summary>
	void Start()
	{
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (transform.gameObject);
		}
		loginurl = "http://game-server.example/LoveServer/strageServerAndroidSuper.php?m=login";
		
		buyurl = "http://game-server.example/LoveServer/strageServerAndroidSuper.php?m=buy";
		
		costurl = "http://game-server.example/LoveServer/strageServerAndroidSuper.php?m=cost";
		
		rewardurl = "http://game-server.example/LoveServer/strageServerAndroidSuper.php?m=rewardAd";
		
		showADurl = "http://game-server.example/LoveServer/strageServerAndroidSuper.php?m=showAd";
		
		finishLevelUrl = "http://game-server.example/LoveServer/strageServerAndroidSuper.php?m=finishLevel";

		UserLogin();
		if (Globel.isSingleSdkVisible) {
			SingleSDKOpenApi.getInstance().SetCallBack(this.gameObject.name);
			SingleSDK_CallBack.BindingCallBack();
		}
	}
	public void restartLogin()
    {
		
    }

	public void CallBack(string msg)
	{
		Debug.Log("supersdk call back:" + msg);
		CallBackUnity.GetInstance().CallBack(msg);
	}

	/// <summary>
	/// Delays come from 0.3 * (chapter - 1): chapters 1 to 5 start after 0, 0.3, 0.6, 0.9 and 1.2
	/// seconds.
	/// </summary>
	public void startloadMusic(){
		if (musicHasFinishLoad) {
			return;
		}
		musicHasFinishLoad = true;
		StartCoroutine(loadChapterMusic(1));
		StartCoroutine(loadChapterMusic(2));
		StartCoroutine(loadChapterMusic(3));
		StartCoroutine(loadChapterMusic(4));
		StartCoroutine(loadChapterMusic(5));
	}

	IEnumerator loadMusic(){
		yield return new WaitForSeconds(0.1f);
        UnityEngine.Object[] musics = Resources.LoadAll("mp3/");
		for(int i=0;i<musics.Length;i++){
			// The cast throws InvalidCastException if the folder holds any asset that is not an
			// AudioClip.
			AudioClip clip = (AudioClip)musics[i];
			musicSource[i] = clip;
		}
	}
	IEnumerator loadChapterMusic(int chapter){
		// For example, chapter 3 waits 0.6 s, loads "chapter3/" and fills musicChapter3 from index
		// 0.
		yield return new WaitForSeconds(0.3f*(chapter-1));
		string str = "chapter" + chapter + "/";
        UnityEngine.Object[] musics = Resources.LoadAll(str);
		AudioClip[] tempChapters = null;
		switch (chapter) {
		case 1:
			tempChapters=musicChapter1;
			break;
		case 2:
			tempChapters=musicChapter2;
			break;
		case 3:
			tempChapters=musicChapter3;
			break;
		case 4:
			tempChapters=musicChapter4;
			break;
		case 5:
			tempChapters=musicChapter5;
			break;
		}
		for(int i=0;i<musics.Length;i++){
			AudioClip clip = (AudioClip)musics[i];
			tempChapters[i] = clip;
		}
	}

	/// <summary>
	/// Logs in again so the server sees the newly reported id.
	/// </summary>
	private void GetID(string id){
        Globel.device_id = id;
		UserLogin ();
	}

	void enterBackground(string str){
		loginOutLog ();
	}

	void didBecomeActive(string str)
	{
		logBecomeActive ();
	}

	public static void logBecomeActive(){
		Globel.logAction ("ComebackGame");
	}

	/// <summary>
	/// Builds a 30-field logout record for the SDK. The list order is the record layout, so
	/// inserting a field shifts every later one. loginTime, logTime and createTime share one
	/// timestamp; onlineTime is Time.time, the seconds since startup.
	/// </summary>
	void loginOutLog(){
		string strIp = Globel.getIpAddress();
		DateTime dtnow = DateTime.Now;
		string strformat = "yyyy-MM-dd HH:mm:ss";
		string strDt = dtnow.ToString(strformat);
		
		string action = "RoleLogout";
		string eventCode = "RoleLogout_001";
		string logVersion = "1.1";
		string opId = Globel.getOpId();
		string opGameId = Globel.opgame_id;
		string serverId = "0";
		string loginTime = strDt;
		string logTime = strDt;
		string onlineTime = Time.time.ToString();
		string clientIp = strIp;
		string accountId = Globel.device_id;
		string roleId = Globel.device_id;
		string deviceId = Globel.device_id;
		string accountType = "1";
		string roleLevel = "0";
		string vipLevel = "0";
		string gameCoin = "0";
		string paidCoin = "0";
		string freeCoin = "0";
		string createTime = strDt;
		string guildId = "0";
		string careerId = "0";
		string gender = "0";
		string loginType = "1";
		string channelId = "0";
		string subChannelId = "0";
		string adId = "0";
		string reserved = "0";
		string clientType = "app";
		string deviceInfo = Globel.getDeviceJsonString();
		
		List<string> list = new List<string>();
		list.Add(action);
		list.Add(eventCode);
		list.Add(logVersion);
		list.Add(opId);
		list.Add(opGameId);
		list.Add(serverId);
		list.Add(loginTime);
		list.Add(logTime);
		list.Add(onlineTime);
		list.Add(clientIp);
		list.Add(accountId);
		list.Add(roleId);
		list.Add(deviceId);
		list.Add(accountType);
		list.Add(roleLevel);
		list.Add(vipLevel);
		list.Add(gameCoin);
		list.Add(paidCoin);
		list.Add(freeCoin);
		list.Add(createTime);
		list.Add(guildId);
		list.Add(careerId);
		list.Add(gender);
		list.Add(loginType);
		list.Add(channelId);
		list.Add(subChannelId);
		list.Add(adId);
		list.Add(reserved);
		list.Add(clientType);
		list.Add(deviceInfo);
		
		string strMsgs = string.Empty;
		// A separator is added only once text has built up, giving
		// "RoleLogout|RoleLogout_001|1.1|..."; an empty leading field would lose its separator,
		// but the first field here is a non-empty constant.
		for (int idx = 0; idx < list.Count; idx++)
		{
			string msg = list[idx];
			if (strMsgs.Length > 0) {
				strMsgs += "|";
			}
			strMsgs += msg;
		}
		
		// 转化为字典
		Dictionary<string, string> eventDic = new Dictionary<string, string>();
		
		eventDic.Add("action", action); 	// 操作类型
		eventDic.Add("msg", strMsgs);	// 参数
		eventDic.Add("game_id", Globel.gameid);	// 参数
		// Nothing is sent when the SDK is not visible; the record is simply dropped.
		if (Globel.isSingleSdkVisible) {
			SingleSDKOpenApi.getInstance().LogEvent (eventDic);
		}
	}
    #endregion

    #region iosLoveGame
	private void ShowProductList(string s){
		productInfo.Add(s);
	}

	private void ProvideContent(string s){
		Debug.Log("回执单 : "+ s);
		transformId = s;
	}

	public void GetProducts(string iap){
	}

	/// <summary>
	/// The iap argument is not passed on; the Android activity's "pay" method is invoked through
	/// JNI.
	/// </summary>
	public void Purchase(string iap){
		using (AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject act = cls.GetStatic<AndroidJavaObject>("currentActivity")) {
				act.Call("pay");
			}
		}
	}

	/// <summary>
	/// Failure only logs and closes the purchase screen; no server call is made.
	/// </summary>
	void PurchaseFail(string msg){
		Debug.Log ("购买失败 :" + msg);
		Globel.logAction("BuyGLFailed");
		payOver ();

	}

	void PurchaseSuccess(string msg){
		Globel.logAction("BuyGLSuc");
		Debug.Log ("PurchaseSuccess.购买成功 :" + msg);

		// The native result string becomes the buy_token for the server.
		UserBuyStrategy(msg);
	}

	/// <summary>
	/// Finds the object named "gonglve" and calls its finishBuy; does nothing if the object or
	/// component is absent.
	/// </summary>
	private void payOver(){
		if (GameObject.Find ("gonglve")!=null) {
			GonglveScript gongluescript =GameObject.Find ("gonglve").GetComponent<GonglveScript>();
			if (gongluescript != null) {
				gongluescript.finishBuy();
			}				
			
		}
	}

	/// <summary>
	/// 购买成功log
	/// </summary>
	private void purchaseSucLog(){
		// Same 30-field pipe layout as the logout record, but with payment fields in place of the
		// login, online and IP fields. The transaction id comes from transformId, and the product
		// and amount are fixed.
		DateTime dtnow = DateTime.Now;
		string strformat = "yyyy-MM-dd HH:mm:ss";
		string strDt = dtnow.ToString(strformat);
		
		string action = "PayRecharge";
		string eventCode = "PayRecharge_110";
		string logVersion = "1.1";
		string opId = Globel.getOpId();
		string opGameId = Globel.opgame_id;
		string serverId = "0";
		string payTime = strDt;
		string accountId = Globel.device_id;
		string roleId = Globel.device_id;
		string accountType = "1";
		string roleLevel = "0";
		string vipLevel = "0";
		string gameCoin = "0";
		string paidCoin = "0";
		string createTime = strDt;
		
		string payType = "1";
		string payResult = "1";
		string transactionId = transformId;
		string productCount = "1";
		string paidGold = "0";
		string productId = "com.example.loveengine.cheats";
		string amount = "1";
		string currency = "RMB";
		
		string giftCoin = "0";
		string payChannel = "3";
		string channelId = "0";
		string subChannelId = "0";
		string adId = "0";
		string clientType = "app";
		string deviceInfo = Globel.getDeviceJsonString();
		
		List<string> list = new List<string>();
		list.Add(action);
		list.Add(eventCode);
		list.Add(logVersion);
		list.Add(opId);
		list.Add(opGameId);
		list.Add(serverId);
		list.Add(payTime);
		list.Add(accountId);
		list.Add(roleId);
		list.Add(accountType);
		list.Add(roleLevel);
		list.Add(vipLevel);
		list.Add(gameCoin);
		list.Add(paidCoin);
		list.Add(createTime);
		list.Add(payType);
		list.Add(payResult);
		list.Add(transactionId);
		list.Add(productCount);
		list.Add(paidGold);
		list.Add(productId);
		list.Add(amount);
		list.Add(currency);
		list.Add(giftCoin);
		list.Add(payChannel);
		list.Add(channelId);
		list.Add(subChannelId);
		list.Add(adId);
		list.Add(clientType);
		list.Add(deviceInfo);
		
		string strMsgs = string.Empty;
		for (int idx = 0; idx < list.Count; idx++)
		{
			string msg = list[idx];
			if (strMsgs.Length > 0) {
				strMsgs += "|";
			}
			strMsgs += msg;
		}

		// 转化为字典
		Dictionary<string, string> eventDic = new Dictionary<string, string>();
		
		eventDic.Add("action", "PayRecharge"); 	// 操作类型
		eventDic.Add("msg", strMsgs);	// 参数
		eventDic.Add("game_id", Globel.gameid);	// 参数
		Debug.Log("Unity Call Android logEvent interface -> eventString:" + JsonMapper.ToJson(eventDic));
		if (Globel.isSingleSdkVisible) {
			SingleSDKOpenApi.getInstance().LogEvent(eventDic);
		}
	}

	public void UserLogin(){
		
		StartCoroutine (Login ());

		
	}
	
	public void UserBuyStrategy(string msg){

		Debug.Log ("UserBuyStrategy.购买成功 :" + msg);
		// The key is per user id, so "FirstUserBuyStrategy_<scene>" is logged once per user on
		// this device. The stored value 0 is never read; only the key's presence matters.
		if (!PlayerPrefs.HasKey (Globel.getUserId() + "FirstUserBuyStrategyKey")) {
			Globel.logAction ("FirstUserBuyStrategy_" + Application.loadedLevelName);
			PlayerPrefs.SetInt (Globel.getUserId() + "FirstUserBuyStrategyKey", 0);
			PlayerPrefs.Save();
		}

		#region 加入购买成功log
			purchaseSucLog ();
		#endregion
		StartCoroutine (BuyStrategyAndroid (msg));
	}
	
	public void UserUseStrategy(int level){

		StartCoroutine (UseStrategy (level));


	}



	private void Update(){
		if (Application.platform == RuntimePlatform.Android) {
			// On Android the Home key makes the activity's "exit" method run.
			if (Input.GetKeyDown (KeyCode.Home)) {
				using (AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
					using (AndroidJavaObject act = cls.GetStatic<AndroidJavaObject>("currentActivity")) {
						act.Call("exit");	
					}
				}
			}
		}
	}



	public void finishLevel(int level){
		StartCoroutine (StartFinishLevel (level));
		
	}


	/// <summary>
	/// The reply is only logged; no game state changes here.
	/// </summary>
	IEnumerator StartFinishLevel(int level){
		WWWForm form = new WWWForm();
		form.AddField("device_id", Globel.device_id);
		form.AddField("level",level);
		
		WWW getData = new WWW(finishLevelUrl, form);
		yield return getData;
		if (getData.error == null)
		{
			Debug.Log("上传关卡成功");	
			Debug.Log("PayScript.StartFinishLevel." + getData.text);
		}
		else
		{
			print(getData.error);
		}
	}

	/// <summary>
	/// 首次安装/新玩家请求
	/// </summary>
	/// <returns>The data.</returns>
	IEnumerator Login(){
		// On success a non-empty reply updates Globel through parserJson; on a network error only
		// the error is printed and state is left as it was.
		WWWForm form = new WWWForm();
		form.AddField("device_id", Globel.device_id);
		
		WWW getData = new WWW(loginurl, form);
		yield return getData;
		if (getData.error == null)
		{
			Debug.Log("登录成功");
			Debug.Log("PayScript.Login." + getData.text);
			
			if(getData.text!=null && getData.text.Length>0){
				JsonData json =JsonMapper.ToObject(getData.text);
				parserJson(json);
			}
		}
		else
		{
			print(getData.error);
		}
	}




	/// <summary>
	/// IOS购买，参数为计费点的钥匙id
	/// </summary>
	/// <returns>The data.</returns>
	/// <param name="msg">Message.</param>
	IEnumerator BuyStrategy(string msg)
	{
		// Clears oderId and closes the purchase screen before checking for an error, so the screen
		// closes on both outcomes; the native success alert appears only on success.
		Debug.Log("BuyStrategy.购买begin :" + msg);
		
		WWWForm form = new WWWForm();
		form.AddField("device_id", Globel.device_id);
		form.AddField("buy_token", msg);
		
		WWW getData = new WWW(buyurl, form);
		yield return getData;
		
		oderId = string.Empty;
		Debug.Log("BuyStrategy.购买成功 :" + msg);
		payOver();
		if (getData.error == null)
		{
			
			Debug.Log("购买成功，数据传至服务器");
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				// 获得当前 Activity 对象
				using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					jo.Call("showPaySucAlert");
				}
			}
			if(getData.text!=null && getData.text.Length>0){
				JsonData json =JsonMapper.ToObject(getData.text);
				parserJson(json);
			}
		}
		else
		{
			Debug.Log("购买失败" + getData.error);
			print(getData.error);
		}
	}




	/// <summary>
	/// Android购买
	/// </summary>
	/// <returns>The strategy android.</returns>
	/// <param name="msg">Message.</param>
	IEnumerator BuyStrategyAndroid(string msg)
	{
		// Outcomes: a reply with code 0 and message "pay_fail" retries; code 0 with any other
		// message only closes the screen; a non-zero code applies the data and shows the native
		// alert. An empty success reply skips payOver.
		Debug.Log ("BuyStrategyAndroid.购买begin :" + msg);

		WWWForm form = new WWWForm();
		form.AddField("device_id", Globel.device_id);
		form.AddField("buy_token", msg);
		
		WWW getData = new WWW(buyurl, form);
		yield return getData;
		
		Debug.Log("BuyStrategyAndroid.购买成功 :" + msg);
		if (getData.error == null)
		{
			
			Debug.Log("BuyStrategyAndroid购买成功，数据传至服务器");

			if(getData.text!=null && getData.text.Length>0){
				JsonData json =JsonMapper.ToObject(getData.text);
				int code = int.Parse(json["code"].ToString());
				if(code==0){
					string msg1 = json["message"].ToString();
					if(msg1.Equals("pay_fail")){
						// Starts another request after 0.5 s with the same token, repeating for as
						// long as the server answers pay_fail.
						StartCoroutine(repeatBuyStrategy(msg));
					}
					
				}else{
					Debug.Log("BuyStrategyAndroidPayScript.ParserJson....");
					parserJson(json);

					using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
						// 获得当前 Activity 对象
						using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
							jo.Call("showPaySucAlert");
						}
					}
				}
				
				payOver();
			}
		}
		else
		{
			Debug.Log("BuyStrategyAndroid购买失败" + getData.error);
			print(getData.error);
			payOver();
		}
		
		// Runs on every branch, including after a retry has been scheduled.
		oderId = string.Empty;
	}
	
	IEnumerator repeatBuyStrategy(string msg){
		yield return new WaitForSeconds(0.5f);	
		StartCoroutine(BuyStrategyAndroid(msg));
	}
	
	
	/// <summary>
	/// 攻略
	/// </summary>
	/// <returns>The strategy.</returns>
	/// <param name="level">Level.</param>
	IEnumerator UseStrategy(int level){


		// Sends the level to the cost endpoint; the returned totals replace Globel's through
		// parserJson.
		WWWForm form = new WWWForm();
		form.AddField("device_id", Globel.device_id);
		form.AddField("unlock_level", level);
		
		WWW getData = new WWW(costurl, form);
		yield return getData;
		
		if (getData.error == null)
		{
			Debug.Log("使用攻略成功，数据传至服务器");
			Debug.Log("getData.text = "+getData.text);
			
			if(getData.text!=null && getData.text.Length>0){
				JsonData json =JsonMapper.ToObject(getData.text);
				parserJson(json);
			}
		}
		else
		{
			print(getData.error);
		}
	}

	public void UserRewardAD(int level){
		StartCoroutine (rewardAd (level));
	}

	/// <summary>
	/// 看广告后获取赠送的攻略
	/// </summary>
	/// <returns>The ad.</returns>
	/// <param name="level">Level.</param>
	IEnumerator rewardAd(int level){

		// The data is applied before GonglveScript.sucRewardAd is notified, so the UI reads the
		// new counts. sucRewardAd still runs when the reply's code is 0 and parserJson changes
		// nothing.
		WWWForm form = new WWWForm();
		form.AddField("device_id", Globel.device_id);
		form.AddField("unlock_level", level);
		
		WWW getData = new WWW(rewardurl, form);
		yield return getData;
		
		if (getData.error == null)
		{
			Debug.Log("gua成功，数据传至服务器");

			
			if(getData.text!=null && getData.text.Length>0){
				JsonData json =JsonMapper.ToObject(getData.text);
				parserJson(json);
				if(GameObject.Find ("gonglve")!=null && GameObject.Find ("gonglve").GetComponent<GonglveScript>()!=null)
				{			
					GameObject.Find ("gonglve").GetComponent<GonglveScript>().sucRewardAd();
				}
			}
		}
		else
		{
			print(getData.error);
		}
	}

	public void UserShowAD(){
		StartCoroutine (showAd ());
	}

	IEnumerator showAd(){
		// The local decrement lasts only if the request fails or returns code 0; otherwise
		// parserJson overwrites ad_show_count with the server's value.
		Globel.ad_show_count--;
		WWWForm form = new WWWForm();
		form.AddField("device_id", Globel.device_id);
		
		WWW getData = new WWW(showADurl, form);
		yield return getData;
		
		if (getData.error == null)
		{
			Debug.Log("gua成功，数据传至服务器");
			
			
			if(getData.text!=null && getData.text.Length>0){
				JsonData json =JsonMapper.ToObject(getData.text);
				parserJson(json);
			}
		}
		else
		{
			print(getData.error);
		}
	}






	/// <summary>
	/// 解析服务器返回数据
	/// </summary>
	/// <param name="json">Json.</param>
	private void parserJson(JsonData json){
		// A code of 0 means no data, so Globel is left untouched. Example: with max_level 7 and
		// Globel.now 5, now becomes 7 and is saved; with now 9 it stays 9. reward_count is
		// replaced only by a positive value, and total_count is skipped in test mode.
		if (json == null) {
			return;
		}
		int code = int.Parse(json["code"].ToString ());
		if (code == 0) {
			return;
		}
		Debug.Log("PayScript.ParserJson....");
		Globel.adShowDuration = int.Parse (json ["data"] ["adShowDuration"].ToString());
		if (!Globel.isTestMode) {
			Globel.total_count = int.Parse (json ["data"] ["strage_info"] ["total_count"].ToString());
		}

		int r_count = int.Parse (json ["data"] ["strage_info"] ["reward_count"].ToString());
		if (r_count > 0) {
			Globel.reward_count = r_count;
		}

		int n = int.Parse(json["data"]["strage_info"]["max_level"].ToString());
		if (n > Globel.now) {
			Globel.now = n;
			Globel.saveLevel(n);
		}

		Globel.ad_show_count = int.Parse(json["data"]["strage_info"]["ad_show_count"].ToString());
		
		
		// A new list replaces the old one on each call, so it always mirrors the latest reply's
		// use_levels.
		Globel.locklevels=new List<int>();
		for(int i=0;i<json["data"]["use_levels"].Count;i++){
			int lockLevel = int.Parse(json["data"]["use_levels"][i]["unlock_level"].ToString());
			Globel.locklevels.Add(lockLevel);
		}

		print (Globel.total_count);
		// Set last so the UI reacts only after every field has been updated.
		Globel.changegonglueui = true;
	}
	#endregion
}
