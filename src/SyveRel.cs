/*
 * Connects the game's share buttons to one scene-wide ShareSDK controller, sends per-platform
 * share content through it, and reports share and level-complete events as pipe-joined analytics
 * records through SingleSDKOpenApi. CreateShareSDK has to run first, because every share method
 * calls into sdk and the ShareController overloads point their buttons at go. Each share method
 * plays the click sound, records sharePlatform, gets content (mostly from RXMoreJson, using
 * is_levels and a language code), hands it to sdk.ShareContent and then calls logShareAction. The
 * two ShareController overloads pick button artwork and click message by system language and
 * islevel. Recommand, at the end, is a plain holder for one recommended-app entry.
 */
using UnityEngine;
using cn.sharesdk.unity3d;
using System;
using System.Collections.Generic;
using SingleSDKForUnity;

public class SyveRel  {
    /// <summary>
    /// Set to true only in the branch of CreateShareSDK that instantiates the controller prefab;
    /// nothing here sets it back to false.
    /// </summary>
    public static bool finish;
    /// <summary>
    /// ShareSDK component on the controller object. All share methods and isWechatInstall call into
    /// it, and only ShareWeiXinImg checks it for null, so CreateShareSDK must run before any of
    /// them.
    /// </summary>
    public static ShareSDK sdk;
	/// <summary>
	/// Written just before each share: 1 for WeChat Moments and Sina Weibo shares, 2 for Facebook
	/// and Twitter shares.
	/// </summary>
	public static int sharePlatform;

    /// <summary>
    /// Stored by both ShareController overloads; no method here reads it back.
    /// </summary>
    public static int layers;

    /// <summary>
    /// Passed as the second argument to RXMoreJson.ShareContent. ShareController sets it from its
    /// islevel argument, and the four *Img share methods overwrite it with 1, which later plain
    /// shares then reuse.
    /// </summary>
    public static int is_levels;

    /// <summary>
    /// Controller instance that share buttons send their click messages to. Only the instantiate
    /// branch of CreateShareSDK assigns it; finding an existing copy leaves it as it was.
    /// </summary>
    public static GameObject go = null;
    /// <summary>
    /// Finds the controller by the name Unity gives a prefab copy, "ShareController(Clone)", so
    /// repeated calls reuse the first copy instead of creating another. Only the first call that
    /// instantiates it sets go and finish; both branches set sdk.
    /// </summary>
    public static void CreateShareSDK()
    {
        if(GameObject.Find("ShareController(Clone)") == null)
        {
            Debug.Log("shareController is null");
            // Loads the prefab from Resources/MoreGame/ShareController and instantiates it; the
            // clone gets the "(Clone)" suffix that the lookup above searches for.
            go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("MoreGame/ShareController") as GameObject);
            sdk = go.GetComponent<ShareSDK>();
            finish = true;
        }
        else
        {
            Debug.Log("create shareController");
            // An existing controller is reused. Only sdk is refreshed here, and go and finish keep
            // whatever values they already had.
            sdk = GameObject.Find("ShareController(Clone)").GetComponent<ShareSDK>();
        }

    }
    /// <summary>
    /// Shares a music link. When isWeixin is true the content comes from RXMoreJson.ShareMusic and
    /// goes to WeChat Moments with sharePlatform 1. Otherwise a Facebook post is built inline with
    /// sharePlatform 2, and mp3file is used as both the page URL and the music URL.
    /// </summary>
    public static void ShareMusic(string mp3file,bool isWeixin)
    {
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        if(isWeixin)
        {  
            sharePlatform = 1;
            ShareContent content = RXMoreJson.ShareMusic(mp3file);
            sdk.ShareContent(PlatformType.WeChatMoments, content);
        }
        else
        {
            sharePlatform = 2;

           // The Facebook content is assembled here with a fixed title, fixed image URLs and the
           // same fixed sentence for text, description and URL description.
           ShareContent content =new ShareContent();
            content.SetTitle("Love Engine");
            content.SetUrl(mp3file);
            content.SetThumbImageUrl("http://share.example/LoveServer/tuishou.png");
            content.SetImageUrl("http://share.example/LoveServer/tuishou.png");
            content.SetMusicUrl(mp3file);
            content.SetText("One couple and two hearts, get on a journey in Love Engine.");
            content.SetDesc("One couple and two hearts, get on a journey in Love Engine.");
            content.SetUrlDescription("One couple and two hearts, get on a journey in Love Engine.");
            content.SetShareType(2);
            sdk.ShareContent(PlatformType.Facebook, content);
        }
        // Logged as a music share from the main screen (isMusic true, isLevel false) straight
        // after the share call returns, whatever the share outcome is.
        logShareAction(isWeixin ? PlatformType.WeChatMoments : PlatformType.Facebook, true, false);
    }
	/// <summary>
	/// Reports whether the SDK sees a valid WeChat client for the Moments platform; this needs sdk
	/// to be set.
	/// </summary>
	public static bool isWechatInstall(){
		return sdk.IsClientValid(PlatformType.WeChatMoments); 
	}
    /// <summary>
    /// Shares the standard WeChat Moments content for the current is_levels value. The first
    /// argument to RXMoreJson.ShareContent is fixed at 1 here, which is the value the *Img variants
    /// pick for Chinese.
    /// </summary>
    public static void ShareWeiXin()
    {
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 1;
        ShareContent content = RXMoreJson.ShareContent(1, is_levels, PlatformType.WeChatMoments);
        sdk.ShareContent(PlatformType.WeChatMoments, content);

        // Logged with isLevel false, so the record carries "shareMain" even when is_levels is 1.
        logShareAction(PlatformType.WeChatMoments, false, false);
    }
    /// <summary>
    /// Same flow as ShareWeiXin but aimed at Sina Weibo. It also uses sharePlatform 1 and language
    /// argument 1.
    /// </summary>
    public static void ShareWeiBo()
    {
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 1;

        ShareContent content = RXMoreJson.ShareContent(1, is_levels, PlatformType.SinaWeibo);
        sdk.ShareContent(PlatformType.SinaWeibo, content);

        logShareAction(PlatformType.SinaWeibo, false, false);
    }
    /// <summary>
    /// Facebook version of the plain share. The language argument is fixed at 0, the value the *Img
    /// variants pick for a non-Chinese system, and sharePlatform is 2.
    /// </summary>
    public static void ShareFaceBook()
    {
        if(ButtonSoundController.instane!=null)
        { 
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 2;
        ShareContent content = RXMoreJson.ShareContent(0, is_levels, PlatformType.Facebook);
        sdk.ShareContent(PlatformType.Facebook, content);

        logShareAction(PlatformType.Facebook, false, false);
    }
    /// <summary>
    /// Twitter version of the plain share. It uses the same language argument 0 and sharePlatform 2
    /// as ShareFaceBook.
    /// </summary>
    public static void ShareTwitter()
    {
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 2;
        ShareContent content = RXMoreJson.ShareContent(0, is_levels, PlatformType.Twitter);
        sdk.ShareContent(PlatformType.Twitter, content);
        logShareAction(PlatformType.Twitter, false, false);
    }


    /// <summary>
    /// Level-complete share to WeChat Moments. It forces is_levels to 1 and picks the language
    /// argument from the system language. The content again comes from RXMoreJson.ShareContent.
    /// </summary>
    public static void ShareWeiXinImg(string imgPath)
    {
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 1;
        //level_id 1为通关分享
        is_levels = 1;
        // 1 selects the Chinese artwork and 0 the other; the same ternary is repeated in each *Img
        // method.
        int lang = Globel.isChineseLanguage() ? 1 : 0;    //汉语选择图片
        ShareContent content = RXMoreJson.ShareContent(lang, is_levels, PlatformType.WeChatMoments);
        Debug.Log("SyveRel.ShareWeiXinImg.imgPath = "+imgPath);
        // The only share method with a null guard on sdk. When sdk is null it only writes the
        // debug line and neither shares nor logs.
        if(sdk==null)
        {
            Debug.Log("SyveRel.ShareWeiXinImg.sdk ==null");
        }
        else
        {
            Debug.Log("SyveRel.ShareWeiXinImg.sdk != null");
            sdk.ShareContent(PlatformType.WeChatMoments, content);
            logShareAction(PlatformType.WeChatMoments, false, true);
        }
    
    }
    /// <summary>
    /// Level-complete share to Sina Weibo. It has the same steps as ShareWeiXinImg, but it has no
    /// sdk null guard.
    /// </summary>
    public static void ShareWeiBoImg(string imgPath)
    {
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 1;
        is_levels = 1;

        int lang = Globel.isChineseLanguage() ? 1 : 0;    //汉语选择图片
        ShareContent content= RXMoreJson.ShareContent(lang, is_levels,PlatformType.SinaWeibo);
        sdk.ShareContent(PlatformType.SinaWeibo, content);

        logShareAction(PlatformType.SinaWeibo, false, true);
    }
    /// <summary>
    /// Level-complete share to Facebook. Unlike the other share methods, it writes the log record
    /// before playing the sound and sharing, so the event is recorded even if the later steps
    /// throw.
    /// </summary>
    public static void ShareFaceBookImg(string imgPath)
    {
        logShareAction(PlatformType.Facebook, false, true);
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 2;
        is_levels = 1;

        int lang = Globel.isChineseLanguage() ? 1 : 0;    //汉语选择图片
        ShareContent content = RXMoreJson.ShareContent(lang, is_levels, PlatformType.Facebook);
        sdk.ShareContent(PlatformType.Facebook, content);
    }
    /// <summary>
    /// Level-complete share to Twitter. It sets sharePlatform 2 and is_levels 1, and it logs with
    /// isLevel true after the share call.
    /// </summary>
    public static void ShareTwitterImg(string imgPath)
    {
        if(ButtonSoundController.instane!=null)
        {
            ButtonSoundController.instane.PlaySound();
        }
        sharePlatform = 2;
        is_levels = 1;

        int lang = Globel.isChineseLanguage() ? 1 : 0;    //汉语选择图片
        ShareContent content = RXMoreJson.ShareContent(lang, is_levels, PlatformType.Twitter);
        sdk.ShareContent(PlatformType.Twitter, content);
        logShareAction(PlatformType.Twitter, false, true);
        
    }
    /// <summary>
    /// Sets up two share buttons. On a Chinese system (per Globel.isChineseLanguage) the first
    /// becomes WeChat and the second Weibo; otherwise they become Facebook and Twitter. islevel 0
    /// picks main-screen art, and any other value picks level-complete art. A button without a
    /// tk2dSprite gets a Unity sprite built from a Resources texture; a button with one gets an
    /// index from the tk2d sprite collection (WeChat 3/7, Weibo 2/6, Facebook 0/4, Twitter 1/5,
    /// main/level). Both buttons must carry a tk2dButton.
    /// </summary>
    public static void ShareController(GameObject weixin, GameObject weibo, int islevel, int layer)
    {
        is_levels = islevel;
        layers = layer;
        if (Globel.isChineseLanguage())
        {
            if (weixin.GetComponent<tk2dSprite>() == null)
            {
                if (islevel == 0)
                {
                    Texture2D a = Resources.Load("mm_but_weixin") as Texture2D;
                    // The sprite covers the whole texture with its pivot at the centre, so a
                    // 128x64 texture gives Rect(0,0,128,64) and pivot (0.5,0.5).
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }
                else
                {
                    Texture2D a = Resources.Load("mm_but_weixin_level") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }

                // tk2dButton sends messageName to targetObject when clicked. The target is go, so
                // the controller must have been created through CreateShareSDK for the button to
                // reach it.
                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "WEIXIN";
            }
            else
            {
                if (islevel == 0)
                {
                    // The collection prefab is loaded from Resources on every branch that needs
                    // it; nothing caches it between calls.
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 3);//主页面  分享微信
                }
                else
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 7);//通关回调   分享微信
                }
                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "WEIXIN";
            }

            // The second button repeats the same two rendering paths. On a Chinese system it gets
            // Weibo textures or sprite indices 2 (main) and 6 (level).
            if (weibo.GetComponent<tk2dSprite>() == null)
            {
                if (islevel == 0)
                {
                    Texture2D a = Resources.Load("mm_but_weibo") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weibo.GetComponent<SpriteRenderer>().sprite = s;
                }
                else
                {
                    Texture2D a = Resources.Load("mm_but_weibo_level") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weibo.GetComponent<SpriteRenderer>().sprite = s;
                }

                weibo.GetComponent<tk2dButton>().targetObject = go;
                weibo.GetComponent<tk2dButton>().messageName = "WEIBO";
            }
            else
            {
                if (islevel == 0)
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weibo.GetComponent<tk2dSprite>().SetSprite(collectionData, 2);//主页面  分享微博
                }
                else
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weibo.GetComponent<tk2dSprite>().SetSprite(collectionData, 6);//通关回调   分享微博
                }

                weibo.GetComponent<tk2dButton>().targetObject = go;
                weibo.GetComponent<tk2dButton>().messageName = "WEIBO";
            }

        }
        else
        {
            // Non-Chinese path for the first button. It uses Facebook art ("mm_but_f" textures or
            // indices 0 and 4) and the message "FACEBOOK".
            if (weixin.GetComponent<tk2dSprite>() == null)
            {
                if (islevel == 0)
                {
                    Texture2D a = Resources.Load("mm_but_f") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }
                else
                {
                    Texture2D a = Resources.Load("mm_but_f_level") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }

                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "FACEBOOK";
            }
            else
            {
                if (islevel == 0)
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 0);//主页面  分享facebook
                }
                else
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 4);//通关回调   分享facebook
                }


                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "FACEBOOK";
            }

            // Non-Chinese path for the second button. It uses Twitter art ("mm_but_w" textures or
            // indices 1 and 5) and the message "TWITTER".
            if (weibo.GetComponent<tk2dSprite>() == null)
            {
                if (islevel == 0)
                {
                    Texture2D a = Resources.Load("mm_but_w") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weibo.GetComponent<SpriteRenderer>().sprite = s;
                }
                else
                {
                    Texture2D a = Resources.Load("mm_but_w_level") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weibo.GetComponent<SpriteRenderer>().sprite = s;
                }


                weibo.GetComponent<tk2dButton>().targetObject = go;
                weibo.GetComponent<tk2dButton>().messageName = "TWITTER";
            }
            else
            {
                if (islevel == 0)
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weibo.GetComponent<tk2dSprite>().SetSprite(collectionData, 1);//主页面  分享推特
                }
                else
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weibo.GetComponent<tk2dSprite>().SetSprite(collectionData, 5);//通关回调   分享推特

                }

                weibo.GetComponent<tk2dButton>().targetObject = go;
                weibo.GetComponent<tk2dButton>().messageName = "TWITTER";
            }
        }
    }
    /// <summary>
    /// Single-button variant of the overload above, covering only the first button. It tests
    /// Application.systemLanguage directly for ChineseSimplified or Chinese, so
    /// SystemLanguage.ChineseTraditional goes to the Facebook branch here.
    /// </summary>
    public static void ShareController(GameObject weixin, int islevel, int layer)
    {
        is_levels = islevel;
        layers = layer;
        // This overload does not call Globel.isChineseLanguage, so its language choice can differ
        // from the two-button overload.
        if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese)
        {
            if (weixin.GetComponent<tk2dSprite>() == null)
            {
                if (islevel == 0)
                {
                    Texture2D a = Resources.Load("mm_but_weixin") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }
                else
                {
                    Texture2D a = Resources.Load("mm_but_weixin_level") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }

                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "WEIXIN";
            }
            else
            {
                if (islevel == 0)
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 3);//主页面  分享微信
                }
                else
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 7);//通关回调   分享微信
                }
                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "WEIXIN";
            }

        }
        else
        {
            if (weixin.GetComponent<tk2dSprite>() == null)
            {
                if (islevel == 0)
                {
                    Texture2D a = Resources.Load("mm_but_f") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }
                else
                {
                    Texture2D a = Resources.Load("mm_but_f_level") as Texture2D;
                    Sprite s = Sprite.Create(a, new Rect(0, 0, a.width, a.height), new Vector2(0.5f, 0.5f));
                    weixin.GetComponent<SpriteRenderer>().sprite = s;
                }

                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "FACEBOOK";
            }
            else
            {
                if (islevel == 0)
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 0);//主页面  分享facebook
                }
                else
                {
                    GameObject ObjSprite = Resources.Load("Syverel_all_spritecollition Data/Syverel_all_spritecollition") as GameObject;

                    tk2dSpriteCollectionData collectionData = ObjSprite.GetComponent<tk2dSpriteCollectionData>();
                    weixin.GetComponent<tk2dSprite>().SetSprite(collectionData, 4);//通关回调   分享facebook
                }


                weixin.GetComponent<tk2dButton>().targetObject = go;
                weixin.GetComponent<tk2dButton>().messageName = "FACEBOOK";
            }
        }
    }
    
    //log分享行为
    public static void logShareAction(PlatformType tp,bool isMusic,bool isLevel)
    {
        // Builds one share-event record and sends it as a string map. Twenty-four fields are
        // joined with "|" in a fixed order, and most are constants or Globel values. Only msg1
        // (platform), msg2 (main or level) and msg4 (music or normal) depend on the arguments.
        // Example: ShareTwitterImg gives msg1 "shareToTwitter", msg2 "sharelevel", msg4
        // "ForNormalShare".
        string ip = Globel.getIpAddress();
        DateTime time = DateTime.Now;
        string ptimestamp_format = "yyyy-MM-dd HH:mm:ss";
        // Local device time in 24-hour "yyyy-MM-dd HH:mm:ss" form. The same string fills both
        // server_time and log_time.
        string ptimestamp = time.ToString(ptimestamp_format);
        string action = "BhBehavior";
        string log_id = "BhBehavior_001";
        string sdk_version = "1.1";
        string user_id = Globel.getOpId();
        // The joined record carries Globel.opgame_id here, while the map built below stores
        // Globel.gameid under "game_id".
        string game_id = Globel.opgame_id;
        string session_id = "0";
        string server_time = ptimestamp;
        string system_id = Globel.device_id;
        string opid = Globel.device_id;
        string channel = "1";
        string zone_id = "0";
        string server_id = "0";
        string role_id = "0";
        string level_id = "0";
        string log_time = ptimestamp;
        string score = "0";
        string type = "share";
        string msg1 ="share";
        string msg2 = "sharelevel";
        string msg3 = "0";
        string msg4 = "0";
        string msg5 = "0";
        string topic_id = "app";
        string deviceType = Globel.getDeviceJsonString();
        // Platforms other than these four keep the default msg1 "share".
        if(tp==PlatformType.SinaWeibo)
        {
            msg1 = "shareToSinaWeibo";
        }
        else if(tp==PlatformType.WeChatMoments)
        {
            msg1 = "shareToWeChatMoments";
        }
        else if(tp==PlatformType.Facebook)
        {
            msg1 = "shareToFacebook";
        }
        else if(tp==PlatformType.Twitter)
        {
            msg1 = "shareToTwitter";
        }

        if(isMusic)
        {
            msg4 = "ForMusic";
        }
        else
        {
            msg4 = "ForNormalShare";
        }
        // msg2 starts as "sharelevel", but this branch always overwrites it, so only isLevel
        // decides its value.
        if(isLevel)
        {
            msg2 = "sharelevel";
        }
        else
        {
            msg2 = "shareMain";
        }
        // The receiver can only tell the fields apart by position, so adding, removing or
        // reordering entries changes what every later field means.
        List<string> msgList = new List<string>();
        msgList.Add(action);
        msgList.Add(log_id);
        msgList.Add(sdk_version);
        msgList.Add(user_id);
        msgList.Add(game_id);
        msgList.Add(session_id);
        msgList.Add(server_time);
        msgList.Add(system_id);
        msgList.Add(opid);
        msgList.Add(channel);
        msgList.Add(zone_id);
        msgList.Add(server_id);
        msgList.Add(role_id);
        msgList.Add(level_id);
        msgList.Add(log_time);
        msgList.Add(score);
        msgList.Add(type);
        msgList.Add(msg1);
        msgList.Add(msg2);
        msgList.Add(msg3);
        msgList.Add(msg4);
        msgList.Add(msg5);
        msgList.Add(topic_id);
        msgList.Add(deviceType);
        string msg = string.Empty;
        
        // The separator goes in front of every item once msg is non-empty. Because the first item,
        // action, is a fixed non-empty string, later empty fields still get their own "|", giving
        // "BhBehavior|BhBehavior_001|1.1|...".
        for (int i = 0; i < msgList.Count; i++)
        {
            string content = msgList[i];
            if (msg.Length > 0)
                msg += "|";
            msg += content;
        }
        // The map holds three entries: "action", the joined "msg", and "game_id".
        Dictionary<string, string> logdict = new Dictionary<string, string>();
        logdict.Add("action", action);
        logdict.Add("msg", msg);
        logdict.Add("game_id",Globel.gameid);
        // When Globel.isSingleSdkVisible is false the record is built and then dropped without
        // being sent.
        if (Globel.isSingleSdkVisible)
        {
            SingleSDKOpenApi.getInstance().LogEvent(logdict);
        }

        
    }

    //log通关行为
    public static void logLevelCompleteAction(int newLevel, bool isWin)
    {
        // Builds the level-finished record with the same 24-field layout and send path as
        // logShareAction, using log_id "BhBehavior_002" and type "CompleteLevel". msg1 embeds the
        // level number, msg4 is "WinLevel" or "FailLevel", and msg2 compares newLevel with
        // Globel.now. Example: with Globel.now 5, level 5 or 7 gives "PlayNewLevel" and level 3
        // gives "PlayOldLevel".
        string ip = Globel.getIpAddress();
        DateTime time = DateTime.Now;
        string ptimestamp_format = "yyyy-MM-dd HH:mm:ss";
        string ptimestamp = time.ToString(ptimestamp_format);
        string action = "BhBehavior";
        string log_id = "BhBehavior_002";
        string sdk_version = "1.1";
        string user_id = Globel.getOpId();
        string game_id = Globel.opgame_id;
        string session_id = "0";
        string server_time = ptimestamp;
        string system_id = Globel.device_id;
        string opid = Globel.device_id;
        string channel = "1";
        string zone_id = "0";
        string server_id = "0";
        string role_id = "0";
        string level_id = "0";
        string log_time = ptimestamp;
        string score = "0";
        string type = "CompleteLevel";
        // ToString renders the level as plain digits, so level 12 gives "completelevel_12".
        string msg1 = "completelevel_" + newLevel.ToString();
        string msg2 = "level";
        string msg3 = "0";
        string msg4 = "completelv";
        string msg5 = "0";
        string topic_id = "app";
        string deviceType = Globel.getDeviceJsonString();
        // msg4 starts as "completelv", but one of these branches always replaces it.
        if (isWin)
        {
            msg4 = "WinLevel";
        } 
        else
        {
            msg4 = "FailLevel";
        }
        // The comparison is inclusive, so a level equal to Globel.now counts as new.
        if (newLevel >= Globel.now)
        {
            msg2 = "PlayNewLevel";
        }
        else
        {
            msg2 = "PlayOldLevel";
        }
        List<string> msgList = new List<string>();
        msgList.Add(action);
        msgList.Add(log_id);
        msgList.Add(sdk_version);
        msgList.Add(user_id);
        msgList.Add(game_id);
        msgList.Add(session_id);
        msgList.Add(server_time);
        msgList.Add(system_id);
        msgList.Add(opid);
        msgList.Add(channel);
        msgList.Add(zone_id);
        msgList.Add(server_id);
        msgList.Add(role_id);
        msgList.Add(level_id);
        msgList.Add(log_time);
        msgList.Add(score);
        msgList.Add(type);
        msgList.Add(msg1);
        msgList.Add(msg2);
        msgList.Add(msg3);
        msgList.Add(msg4);
        msgList.Add(msg5);
        msgList.Add(topic_id);
        msgList.Add(deviceType);
        string msg = string.Empty;

        // Same join as in logShareAction: "|" goes before every field after the first, and empty
        // fields keep their place.
        for (int i = 0; i < msgList.Count; i++)
        {
            string content = msgList[i];
            if (msg.Length > 0)
                msg += "|";
            msg += content;
        }
        Dictionary<string, string> logdict = new Dictionary<string, string>();
        logdict.Add("action", action);
        logdict.Add("msg", msg);
        logdict.Add("game_id", Globel.gameid);
        // As with share events, nothing is sent unless Globel.isSingleSdkVisible is true.
        if (Globel.isSingleSdkVisible)
        {
            SingleSDKOpenApi.getInstance().LogEvent(logdict);
        }
    }
}
/// <summary>
/// Data holder for one recommended-app entry. Each property reads and writes its private field
/// directly with no checks, so the ints start at 0 and the strings at null until set.
/// </summary>
public class Recommand
{
    //插屏ID
    private int t_id;
    //跳转地址
    private string download_url;
    //图片地址
    private string image_url;
    //app名称
    private string app_name;
    //类型 1横图,2缩图 3礼物盒
    private int app_type;
    //顺序
    private int app_order;

    /// <summary>
    /// Exposed through Itunes_id and stored as given.
    /// </summary>
    private string itunes_id;

    public Recommand()
    {
    }

    public int T_id
    {
        get { return t_id; }
        set { t_id = value; }
    }

    public int App_order
    {
        get { return app_order; }
        set { app_order = value; }
    }
    public string Itunes_id
    {
        get { return itunes_id; }
        set { itunes_id = value; }
    }
    public string Download_url
    {
        get { return download_url; }
        set { download_url = value; }
    }

    public string Image_url
    {
        get { return image_url; }
        set { image_url = value; }
    }

    public string App_name
    {
        get { return app_name; }
        set { app_name = value; }
    }

    /// <summary>
    /// Accepts any int; the value meanings noted on the field are not enforced here.
    /// </summary>
    public int App_type
    {
        get { return app_type; }
        set { app_type = value; }
    }

}
