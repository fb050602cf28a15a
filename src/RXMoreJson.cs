/*
 * Loads a cached JSON config of recommended apps, ad settings, share entries and locked levels
 * into static lists, then hands the remote fetch to a MoreGame component on a new object. LoadJson
 * must run before anything else here, because CreateStartAD, OnClickMoreGame and the lock checks
 * read adsetList[0] or locklevelList. Level progress lives in PlayerPrefs keys made of
 * RX_game_guanka plus the level number; FinishLevel writes them, and IsLock and OnClickLevel read
 * them. The start ad and the lock prompt are placed from the tk2d camera position on the last
 * sorting layer, with their child sprites one order above the parent.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using UnityEngine.UI;
using cn.sharesdk.unity3d;

public class RXMoreJson
{
    /// <summary>
    /// The itunes_id passed to LoadJson is appended to this base to form the config request URL.
    /// </summary>
    private static string httpurl = "http://ads.example/AdConfig/index.php?itunes_id=";
    /// <summary>
    /// Cache file that LoadJson reads; the same path is passed to MoreGame.GetJson together with
    /// the URL.
    /// </summary>
    public static string txturl = Application.persistentDataPath + "//data.txt";
    /// <summary>
    /// Folder for downloaded images: CreateStartAD reads imageurl + T_id + ".png", so a start entry
    /// with T_id 7 is read from 7.png here.
    /// </summary>
    public static string imageurl = Application.persistentDataPath + "//";
    /// <summary>
    /// Recommended apps with app_type 1; CreateStartAD shows only the first entry.
    /// </summary>
    public static List<Recommand> startList = new List<Recommand>();
    /// <summary>
    /// Recommended apps with app_type 2.
    /// </summary>
    public static List<Recommand> overList = new List<Recommand>();
    /// <summary>
    /// Recommended apps with app_type 3.
    /// </summary>
    public static List<Recommand> moreList = new List<Recommand>();
    /// <summary>
    /// Callers in this class read only the first entry.
    /// </summary>
    public static List<Adset> adsetList = new List<Adset>();
    public static List<Shares> sharesList = new List<Shares>();
    /// <summary>
    /// Level numbers that need a share before they open; filled once from adsetList[0].locklevels.
    /// </summary>
    public static List<int> locklevelList = new List<int>();
    /// <summary>
    /// Set by OnClickMoreGame before it leaves for a more-games scene.
    /// </summary>
    public static string backSenceName;
    private static int requsetcount = 0;
    public static bool shareSucess = false;
    /// <summary>
    /// Scene that OnClickLevel stored when it showed the share prompt for a locked level.
    /// </summary>
    public static string sharelocksencename = string.Empty;
    /// <summary>
    /// Cleared on the first pass, so at most one MoreGame object is made by this class.
    /// </summary>
    public static bool mark = true;
    /// <summary>
    /// Cleared on the first LoadJson call, so every later call does nothing.
    /// </summary>
    public static bool needread = true;
    /// <summary>
    /// Set when the cache lists no locked levels.
    /// </summary>
    public static bool finishgame = false;

    /// <summary>
    /// Runs its body once per process. It creates the share SDK through SyveRel and captures a
    /// screenshot. If a cache file exists, it rebuilds all five lists from it before the fetch
    /// starts. Each list is replaced with a new instance rather than cleared, so a reference taken
    /// earlier keeps the old contents.
    /// </summary>
    public static void LoadJson(string itunes_id)
    {
        Debug.Log("LoadJson.itunes_id = " + itunes_id);
        if (needread == true)
        {
            needread = false;
            SyveRel.CreateShareSDK();
            SaveScreen();
            // Built before the cache check, so the fetch below gets it even when no cache file
            // exists.
            string url = httpurl + itunes_id;
            // With no cache file, the lists keep whatever they held and only the fetch runs.
            if (File.Exists(txturl))
            {
                Debug.Log("read self");
                startList = new List<Recommand>();
                overList = new List<Recommand>();
                moreList = new List<Recommand>();
                adsetList = new List<Adset>();
                sharesList = new List<Shares>();
                StreamReader sr = File.OpenText(txturl);
                try
                {
                string json = sr.ReadToEnd();
                Debug.Log(json);
                JsonData data = JsonMapper.ToObject(json);

                // t_id, app_type and app_order go through int.Parse. A non-numeric value throws
                // and ends the read in the catch, which can leave the lists half filled.
                for (int i = 0; i < data["data"]["recommand"].Count; i++)
                {
                    Recommand r = new Recommand();
                    r.T_id = int.Parse(data["data"]["recommand"][i]["t_id"].ToString());
                    r.Download_url = data["data"]["recommand"][i]["download_url"].ToString();
                    r.Image_url = data["data"]["recommand"][i]["image_url"].ToString();
                    r.App_name = data["data"]["recommand"][i]["app_name"].ToString();
                    r.App_type = int.Parse(data["data"]["recommand"][i]["app_type"].ToString());
                    r.App_order = int.Parse(data["data"]["recommand"][i]["app_order"].ToString());
                    r.Itunes_id = data["data"]["recommand"][i]["itunes_id"].ToString();
                    // An entry with app_type 2 goes only into overList; any type other than 1, 2
                    // or 3 is parsed but kept nowhere.
                    switch (r.App_type)
                    {
                        case 1:
                            startList.Add(r);
                            break;
                        case 2:
                            overList.Add(r);
                            break;
                        case 3:
                            moreList.Add(r);
                            break;
                        default:
                            break;

                    }
                }
                // Adset values stay strings and callers convert them: CreateStartAD parses
                // self_ad_inter, and is_landscape is compared against "0" and "1".
                for (int i = 0; i < data["data"]["adset"].Count; i++)
                {
                    Adset ad = new Adset();
                    ad.t_id = data["data"]["adset"][i]["t_id"].ToString();
                    ad.screen_show_admob = data["data"]["adset"][i]["screen_show_admob"].ToString();
                    ad.banner_show_admob = data["data"]["adset"][i]["banner_show_admob"].ToString();
                    ad.screen_admob_ad = data["data"]["adset"][i]["screen_admob_ad"].ToString();
                    ad.banner_admob_ad = data["data"]["adset"][i]["banner_admob_ad"].ToString();
                    ad.banner_show_top = data["data"]["adset"][i]["banner_show_top"].ToString();
                    ad.screen_ad_inter = data["data"]["adset"][i]["screen_ad_inter"].ToString();
                    ad.game_ad_duration = data["data"]["adset"][i]["game_ad_duration"].ToString();
                    ad.itunes_id = data["data"]["adset"][i]["itunes_id"].ToString();
                    ad.app_name = data["data"]["adset"][i]["app_name"].ToString();
                    ad.recommand_app_version = data["data"]["adset"][i]["recommand_app_version"].ToString();
                    ad.more_ui_type = data["data"]["adset"][i]["more_ui_type"].ToString();
                    ad.locklevels = data["data"]["adset"][i]["locklevels"].ToString();
                    ad.totalLevel = data["data"]["adset"][i]["totalLevel"].ToString();
                    ad.share_can_unlock_level = data["data"]["adset"][i]["share_can_unlock_level"].ToString();
                    ad.is_landscape = data["data"]["adset"][i]["is_landscape"].ToString();
                    ad.data_version = data["data"]["adset"][i]["data_version"].ToString();
                    ad.self_ad_inter = data["data"]["adset"][i]["self_ad_inter"].ToString();
                    adsetList.Add(ad);
                }
                // Filled only while empty, so the locked levels from the first read stay for the
                // process. Only adsetList[0] is used. The value is hyphen-separated: "3-6-9" gives
                // 3, 6 and 9, and "" none.
                if (locklevelList.Count == 0)
                {
                    string[] s = adsetList[0].locklevels.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int k = 0; k < s.Length; k++)
                    {
                        locklevelList.Add(int.Parse(s[k]));
                    }
                }
                Debug.Log(locklevelList.Count);
                // With no locked levels listed, IsLock treats every level past 1 that lacks a
                // saved key as locked.
                if (locklevelList.Count == 0) { finishgame = true; }
                for (int i = 0; i < data["data"]["shares"].Count; i++)
                {
                    Shares sh = new Shares();
                    sh.B_id = data["data"]["shares"][i]["b_id"].ToString();
                    sh.Title = data["data"]["shares"][i]["title"].ToString();
                    sh.Des = data["data"]["shares"][i]["des"].ToString();
                    sh.Content = data["data"]["shares"][i]["content"].ToString();
                    sh.Addree = data["data"]["shares"][i]["addree"].ToString();
                    sh.Show_icon = data["data"]["shares"][i]["show_icon"].ToString();
                    sh.Is_china = data["data"]["shares"][i]["is_china"].ToString();
                    sh.Is_level = data["data"]["shares"][i]["is_level"].ToString();
                    sh.Share_chapter = data["data"]["shares"][i]["share_chapter"].ToString();
                    sh.Share_level = data["data"]["shares"][i]["share_level"].ToString();
                    sh.Itunes_id = data["data"]["shares"][i]["itunes_id"].ToString();
                    sharesList.Add(sh);
                }
                // Reached only when every array parsed.
                sr.Close();
                sr.Dispose();
                }
                catch (Exception)
                {
                    // A cache that does not parse is closed and its version forgotten, so the fetch
                    // below writes and reads the config afresh.
                    sr.Close();
                    PlayerPrefs.DeleteKey("RX_data_version");
                }

            }
            // Runs on the first call whether or not the cache was read.
            if (mark)
            {
                Debug.Log("inter");
                mark = false;
                // If an object named MoreGame is already in the scene, no new one is made and no
                // fetch starts from here.
                if (GameObject.Find("MoreGame") == null)
                {
                    GameObject go = new GameObject();
                    go.name = "MoreGame";
                    go.AddComponent<MoreGame>().GetJson(url, txturl, imageurl);

                    go.AddComponent<TimeGameObject>();
                }

            }
        }
    }
    private static bool isLoadingAd = false;
    /// <summary>
    /// Shows the first startList image as a full-screen ad once in every self_ad_inter calls,
    /// counting with startadcount. It needs a cached startList and the RX_data_version key, which
    /// LoadJson deletes when the cache fails to parse. With self_ad_inter 3 the counter runs 0, 1,
    /// 2 and then resets, so calls 1, 4 and 7 show the ad; a value of 0 or 1 shows it on every
    /// call.
    /// </summary>
    public static void CreateStartAD()
    {
        if (startList.Count != 0 && PlayerPrefs.HasKey("RX_data_version"))
        {

            if (startadcount >= int.Parse(adsetList[0].self_ad_inter))
            {
                startadcount = 0;
            }
            // is_landscape "1" uses the 910x512 StartAD prefab and "0" the 512x910 StartAD1; any
            // other value shows nothing but still advances the counter.
            if (startadcount == 0 && adsetList[0].is_landscape == "1")
            {
                // Offset 2 units along z from the tk2d camera's position.
                Vector3 pos = (tk2dCamera.Instance.GetComponent<Camera>()).transform.position + new Vector3(0, 0, 2.0f);
                GameObject prefab = Resources.Load("MoreGame/StartAD") as GameObject;

                string impath = imageurl + startList[0].T_id + ".png";
                Texture2D temimage = LoadImage(910, 512, impath);
                Sprite spri = Sprite.Create(temimage, new Rect(0, 0, temimage.width, temimage.height), new Vector2(0.5f, 0.5f));
                // Sprite and sorting are set on the loaded prefab asset itself before Instantiate,
                // so the clone copies them.
                prefab.GetComponent<SpriteRenderer>().sprite = spri;
                prefab.GetComponent<SpriteRenderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
                prefab.GetComponent<SpriteRenderer>().sortingOrder = 100;
                // Stretches any texture to the same area: a 455x256 image gets scale (2, 2).
                prefab.transform.localScale = new Vector3((float)910 / temimage.width, (float)512 / temimage.height, 1.0f);
                GameObject.Instantiate(prefab, pos, Quaternion.identity);

                // Must follow Instantiate, because ADOther finds the new object by its clone name.
                ADOther();
            }
            if (startadcount == 0 && adsetList[0].is_landscape == "0")
            {
                Vector3 pos = (tk2dCamera.Instance.GetComponent<Camera>()).transform.position + new Vector3(0, 0, 2.0f);
                GameObject prefab = Resources.Load("MoreGame/StartAD1") as GameObject;

                string impath = imageurl + startList[0].T_id + ".png";
                Texture2D temimage = LoadImage(512, 910, impath);
                Sprite spri = Sprite.Create(temimage, new Rect(0, 0, temimage.width, temimage.height), new Vector2(0.5f, 0.5f));
                prefab.GetComponent<SpriteRenderer>().sprite = spri;
                prefab.GetComponent<SpriteRenderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
                prefab.GetComponent<SpriteRenderer>().sortingOrder = 100;
                // A 256x455 image gets scale (2, 2), so the portrait ad also covers a fixed area.
                prefab.transform.localScale = new Vector3((float)512 / (temimage.width), (float)910 / (temimage.height), 1.0f);
                GameObject.Instantiate(prefab, pos, Quaternion.identity);
                ADOther1();
            }
            startadcount++;

        }
    }
    /// <summary>
    /// Finds the landscape clone by name and puts its first two child sprites on the last sorting
    /// layer at order 101, one above the ad image at 100. If no clone is found it does nothing; the
    /// clone needs at least two children.
    /// </summary>
    private static void ADOther()
    {
        GameObject ob = GameObject.Find("StartAD(Clone)");
        if (ob != null)
        {
            ob.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
            ob.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
            ob.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 101;
            ob.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = 101;
        }
    }
    /// <summary>
    /// Does the same as ADOther for the portrait clone StartAD1.
    /// </summary>
    private static void ADOther1()
    {
        GameObject ob = GameObject.Find("StartAD1(Clone)");
        if (ob != null)
        {
            ob.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
            ob.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
            ob.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 101;
            ob.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = 101;
        }
    }

    /// <summary>
    /// Reads the whole file into memory and decodes it with Texture2D.LoadImage, which resizes the
    /// texture to the image's own size, so width and height only set the starting size.
    /// FileMode.Open throws if the file is absent.
    /// </summary>
    public static Texture2D LoadImage(int width, int height, string url)
    {
        FileStream image = new FileStream(url, FileMode.Open);
        byte[] img = new byte[image.Length];
        image.Read(img, 0, int.Parse(image.Length.ToString()));
        image.Close();
        image.Dispose();
        Texture2D TX = new Texture2D(width, height);
        TX.LoadImage(img);
        return TX;
    }
    /// <summary>
    /// Stores the scene to return to, then loads Moregame0 when is_landscape is "0" or Moregame1
    /// when it is "1". Any other value stays in the current scene, though backSenceName is still
    /// set.
    /// </summary>
    public static void OnClickMoreGame(string backsencename)
    {
        backSenceName = backsencename;
        switch (adsetList[0].is_landscape)
        {
            case "0":
                Application.LoadLevel("Moregame0");
                break;
            case "1":
                Application.LoadLevel("Moregame1");
                break;
            default:
                break;
        }
    }



    /// <summary>
    /// Level 1 is never locked, nor is any level with a saved RX_game_guanka key. Otherwise an
    /// empty locklevelList locks every level, and a filled one locks only the levels it lists. With
    /// list 3, 6, 9, level 4 is open, and level 6 stays locked until FinishLevel(5) or
    /// FinishLevel(6) saves its key.
    /// </summary>
    public static bool IsLock(int levelCount)
    {
        if (levelCount == 1)
        {
            return false;
        }
        if (PlayerPrefs.HasKey("RX_game_guanka" + levelCount))
        {
            return false;
        }
        if (locklevelList.Count == 0)
        {
            return true;
        }
        if (locklevelList.Contains(levelCount))
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// Builds a music share from the given mp3 URL, with the saved screenshot as the local image
    /// and a fixed title, text and remote thumbnail.
    /// </summary>
    public static ShareContent ShareMusic(string mp3Url)
    {
        ShareContent content = new ShareContent();


        content.SetTitle("爱心推手2");
        string screenPath = Application.persistentDataPath + "/screen.png";
        content.SetThumbImageUrl("http://ads.example/LoveServer/tuishou.png");
        content.SetImagePath(screenPath);


        // Link comes from Globel.app_url.
        content.SetUrl(Globel.app_url);
        content.SetImageUrl("http://ads.example/LoveServer/tuishou.png");
        content.SetMusicUrl(mp3Url);
        content.SetText("遇见一对恋人，于是故事有了开始。化为两颗爱心，于是故事有了结局。");
        content.SetShareType(ContentType.Music);
        return content;
    }
    /// <summary>
    /// Fills the English title, text and description first. Sina Weibo and WeChat Moments replace
    /// them with the Chinese ones. Facebook and WeChat Moments share as Image, and all other
    /// platforms as Auto.
    /// </summary>
    public static ShareContent ShareContent(int is_china, int is_level, PlatformType ptype)
    {
        string screenPath = Application.persistentDataPath + "/screen.png";
        screenPath = Application.persistentDataPath + "/screen.png";
        ShareContent content = new ShareContent();
        content.SetImagePath(screenPath);
        content.SetUrl("http://ads.example");
        content.SetTitleUrl("http://ads.example");
        content.SetTitle("Love Engine");
        content.SetText("One couple and two hearts, get on a journey in Love Engine.");
        content.SetDesc("One couple and two hearts, get on a journey in Love Engine.");

        if (ptype == PlatformType.SinaWeibo)
        {
            content.SetShareType(ContentType.Auto);
            content.SetTitle("爱心推手2");
            content.SetText("遇见一对恋人，于是故事有了开始。化为两颗爱心，于是故事有了结局。");
            content.SetDesc("遇见一对恋人，于是故事有了开始。化为两颗爱心，于是故事有了结局。");
        }
        else if (ptype == PlatformType.WeChatMoments)
        {
            content.SetShareType(ContentType.Image);
            content.SetTitle("爱心推手2");
            content.SetText("遇见一对恋人，于是故事有了开始。化为两颗爱心，于是故事有了结局。");
            content.SetDesc("遇见一对恋人，于是故事有了开始。化为两颗爱心，于是故事有了结局。");
        }
        else if (ptype == PlatformType.Facebook)
        {
            content.SetShareType(ContentType.Image);
        }
        else if (ptype == PlatformType.Twitter)
        {
            content.SetShareType(ContentType.Auto);
        }
        else
        {
            content.SetShareType(ContentType.Auto);
        }
        return content;
    }

    /// <summary>
    /// Follows the same rules as IsLock but acts on them: an open level loads senceName. A listed
    /// locked level shows a share prompt instead, and with an empty locklevelList a level without a
    /// saved key simply returns.
    /// </summary>
    public static void OnClickLevel(int levelCount, string senceName)
    {
        if (levelCount == 1)
        {
            Application.LoadLevel(senceName);
            return;
        }
        if (locklevelList.Count == 0)
        {
            if (!PlayerPrefs.HasKey("RX_game_guanka" + levelCount))
            {
                return;
            }
            Application.LoadLevel(senceName);
            return;
        }

        if (!PlayerPrefs.HasKey("RX_game_guanka" + levelCount) && locklevelList.Contains(levelCount))
        {
            //锁定关卡
            if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                Vector3 pos = (tk2dCamera.Instance.GetComponent<Camera>()).transform.position + new Vector3(0, 0, 2f);
                GameObject uil = Resources.Load("MoreGame/ShareLockLevelUIC") as GameObject;
                uil.GetComponent<tk2dSprite>().GetComponent<Renderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
                uil.GetComponent<tk2dSprite>().SortingOrder = 102;
                UIOther(uil);
                GameObject.Instantiate(uil, pos, Quaternion.identity);
                // The scene is not loaded here; its name is kept in sharelocksencename after the
                // prompt is shown.
                sharelocksencename = senceName;
            }
            else
            {
                Vector3 pos = (tk2dCamera.Instance.GetComponent<Camera>()).transform.position + new Vector3(0, 0, 2);
                GameObject uil = Resources.Load("MoreGame/ShareLockLevelUIO") as GameObject;
                uil.GetComponent<tk2dSprite>().GetComponent<Renderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
                uil.GetComponent<tk2dSprite>().SortingOrder = 102;
                UIOther(uil);
                GameObject.Instantiate(uil, pos, Quaternion.identity);
                sharelocksencename = senceName;
            }
        }
        else
        {
            Application.LoadLevel(senceName);
        }

    }

    /// <summary>
    /// Puts the first three child sprites on the last sorting layer at order 103, above the prompt
    /// at 102. It works on the prefab asset before Instantiate, and the prefab needs at least three
    /// children.
    /// </summary>
    private static void UIOther(GameObject go)
    {
        go.transform.GetChild(0).GetComponent<tk2dSprite>().GetComponent<Renderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
        go.transform.GetChild(1).GetComponent<tk2dSprite>().GetComponent<Renderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
        go.transform.GetChild(2).GetComponent<tk2dSprite>().GetComponent<Renderer>().sortingLayerName = SortingLayer.layers[SortingLayer.layers.Length - 1].name;
        go.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 103;
        go.transform.GetChild(1).GetComponent<tk2dSprite>().SortingOrder = 103;
        go.transform.GetChild(2).GetComponent<tk2dSprite>().SortingOrder = 103;
    }

    /// <summary>
    /// Opens the finished level and the next one. Level 4 writes the keys RX_game_guanka4 and
    /// RX_game_guanka5 that IsLock and OnClickLevel read. Save writes them to disk at once.
    /// </summary>
    public static void FinishLevel(int levelCount)
    {
        PlayerPrefs.SetInt("RX_game_guanka" + levelCount, levelCount);
        PlayerPrefs.SetInt("RX_game_guanka" + (levelCount + 1), levelCount + 1);
        PlayerPrefs.Save();
    }



    public static void ShowBannerAdmob(bool show)
    {
    }


    public static void ShowScreenAdmob(bool show)
    {
    }

    /// <summary>
    /// The share builders point at persistentDataPath/screen.png, where Unity writes a relative
    /// screenshot name like this one on mobile platforms.
    /// </summary>
    public static void SaveScreen()
    {
        string path = Application.persistentDataPath + "/screen.png";
        path = Application.persistentDataPath + "/screen.png";
        Application.CaptureScreenshot("screen.png");
    }
    /// <summary>
    /// CreateStartAD's call counter; the ad shows when it is 0 or has reached self_ad_inter.
    /// </summary>
    public static int startadcount = 0;
}
