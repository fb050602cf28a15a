/*
 * The first scene to run. It makes sure a stored level exists and copies it into Globel.now. When
 * the SDK is visible, it also sets up crash reporting and sends a registration event. A black
 * cover fades out and back in before "begin" loads. Awake runs before Start, so Globel.now is set
 * before anything in Start reads it. Start resets the stored SDK login flag and starts a 4 s
 * coroutine that sets isEnd. Update fades the cover from 1 to 0 over appearDuration, then back to
 * 1 over disappearDuration once isEnd is set.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Beginnull : MonoBehaviour {
    private bool isStart;
    private bool isEnd;

    public SpriteRenderer black;
    private float aplColor = 1f;

    public float appearDuration = 1.0f;
    public float disappearDuration = 1.0f;

    string BuglyAppID = "YOUR_BUGLY_APP_ID";

    // Use this for initialization
    void Awake()
    {
        // When this per-user key is absent, the lock value and the saved level are both set to 1
        // before the level is read back.
        if (!PlayerPrefs.HasKey(Globel.getUserId()+ "uselevelchangekey")) {
            Globel.lockint = 1;
            Globel.saveLevel(1);
        }
        Globel.now = Globel.fetchLevel();
    }

    void Start()
    {
        GL.Clear(false, true, Color.black);

        // The login flag is written as 0 on every launch, before any SDK call is made.
        PlayerPrefs.SetInt(Globel.getUserId() + "hasLoginSingleSDK", 0);
        PlayerPrefs.Save();
        if (Globel.isSingleSdkVisible)
        {
            SingleSDKForUnity.SingleSDKOpenApi.getInstance().BuglyConfigDebugMode(true);
            SingleSDKForUnity.SingleSDKOpenApi.getInstance().BuglyConfigDefault(Globel.getChannel(), "1.1", "love engine", 0);
            SingleSDKForUnity.SingleSDKOpenApi.getInstance().BuglyConfigAutoReportLogLevel(LogSeverity.LogError);
            BuglyAgent.getInstance().ConfigAutoQuitApplication(false);
            SingleSDKForUnity.SingleSDKOpenApi.getInstance().BuglyInit("YOUR_BUGLY_APP_KEY");

            SingleSDKForUnity.SingleSDKOpenApi.getInstance().EnterGame();

            Globel.logAction("GameLoading");
            Debug.Log("Beginnull.start...");
            loginRoleLog();
        }

        StartCoroutine(load());
        isStart = true;
        isEnd = false;
    }

    private void initBugly()
    {
    }

    private void loginRoleLog()
    {
        // Builds one registration record. roleid, userid and chatid all carry the device id, and
        // time and opentime hold the same timestamp formatted to the second.
        String ipaddress = Globel.getIpAddress();
        DateTime currentDate = System.DateTime.Now;
        string datetimeFormate = "yyyy-MM-dd HH:mm:ss";
        string datetime = currentDate.ToString(datetimeFormate);
        string act = "RoleReg";
        String actionid = "reg_001";
        String VersionNum = "1.1";
        String openid = Globel.getOpId();
        String opgameid = Globel.opgame_id;
        String serverid = "0";
        String time = datetime;
        string ip = ipaddress;
        String roleid = Globel.device_id;
        String userid = Globel.device_id;
        String chatid = Globel.device_id;
        String fromsite = "1";
        String enableflag = "0";
        String opentime = datetime;
        String revision = "0";
        List<string> list = new List<string>();
        list.Add(act);
        list.Add(actionid);
        list.Add(VersionNum);
        list.Add(openid);
        list.Add(opgameid);
        list.Add(serverid);
        list.Add(time);
        list.Add(ip);
        list.Add(roleid);
        list.Add(userid);
        list.Add(chatid);
        list.Add(fromsite);
        list.Add(enableflag);
        list.Add(opentime);
        list.Add(revision);
        string msg = string.Empty;
        // A bar goes before every field except the first, so the fifteen fields give fourteen
        // separators, e.g. "RoleReg|reg_001|1.1|...". An empty field still keeps its slot because
        // act, the first field, is never empty.
        for (int index = 0; index < list.Count; ++index)
        {
            string temp = list[index];
            if (msg.Length > 0)
                msg += "|";
            msg += temp;
        }
        Dictionary<string, string> paraMap = new Dictionary<string, string>();
        paraMap.Add("action", act);
        paraMap.Add("msg", msg);
        paraMap.Add("game_id", Globel.gameid);
        // Any exception from the JSON logging or the SDK call is only logged, so a failing event
        // never stops Start from starting the fade coroutine.
        try
        {
            Debug.Log("Unity Call Android logEvent interface -> eventString:" + LitJson.JsonMapper.ToJson(paraMap));

            if (Globel.isSingleSdkVisible)
            {
                SingleSDKForUnity.SingleSDKOpenApi.getInstance().LogEvent(paraMap);
            }
        }
        catch (System.Exception err)
        {
            Debug.Log("Unity Call.begin Androiderror :" + err.Message);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The else-if keeps the two fades apart, so the fade-in only begins after isStart has
        // cleared. With appearDuration 1 at 60 fps, each step is about 0.0167, so the fade-out
        // ends well before the 4 s timer sets isEnd.
        if (isStart)
        {
            if (aplColor > 0)
            {
                // A duration of 0 makes the float step infinite, so the alpha is clamped and the
                // fade ends in a single frame.
                float alphaStep = Time.deltaTime * (1 / appearDuration);
                aplColor -= alphaStep;
                if (aplColor <= 0f)
                {
                    aplColor = 0f;
                    isStart = false;
                }
                black.color = new Color(0f, 0f, 0f, aplColor);
            }

        }
        else if (isEnd)
        {
            if (aplColor < 1f)
            {
                float alphaStep = Time.deltaTime * (1 / disappearDuration);
                aplColor += alphaStep;
                if (aplColor >= 1f)
                {
                    aplColor = 1f;
                    isEnd = false;
                    initBugly();
                    Application.LoadLevel("begin");
                }
                black.color = new Color(0f, 0f, 0f, aplColor);
                // The same black alpha is also applied to a tk2dSprite on this object when one is
                // present.
                tk2dSprite sprite = GetComponent<tk2dSprite>();
                if (sprite != null)
                    sprite.color = new Color(0f, 0f, 0f, aplColor);
            }
        }
    }

    IEnumerator load()
    {
        yield return new WaitForSeconds(4);

        isEnd = true;
    }
}
