/*
 * Runs the opening splash. After 0.3 s the background fades in until the 0.9 s mark; the black
 * cover waits until hasFinish is set and then fades in over about 1.3 s, after which the next
 * scene is chosen. Start clears the screen, loads JSON for a fixed id and starts Load. After 4.5
 * s, Load logs in through the SDK when it is visible and has PayScripts start music and fetch the
 * language; 0.5 s later gotoScene sets hasFinish. FixedUpdate plays the audio source once,
 * advances the timer and applies both alphas on every step.
 */
using UnityEngine;
using System.Collections;

public class BeginScene : MonoBehaviour {

    public SpriteRenderer bg;

    public SpriteRenderer black;
    private float bga;
    private float blacka;

    float time = 0;

    private bool sound = false;

    private bool hasFinish;

    private string getJsonId()
    {
        return "1071365999_android";
    }

    // Use this for initialization
    void Start()
    {
        GL.Clear(false, true, Color.black);
        RXMoreJson.LoadJson(getJsonId());
        StartCoroutine(Load());
    }
    
    void FixedUpdate()
    {
        if (!sound)
        {
            sound = true;
            GetComponent<AudioSource>().Play();
        }
        time += Time.fixedDeltaTime;
        // For the first 0.3 s, return skips the color writes at the end too, so both renderers
        // keep the colors they started with.
        if (time < 0.3f) {
            return;
        }
        if (time >= 0.3f && time<0.9f)
        {
            bga += Time.deltaTime / 0.6f;
            if (bga > 1f)
            {
                bga = 1f;
            }
        }
        if (time >= 0.9f)
        {
            if(!hasFinish){
                return;
            }
            blacka += Time.deltaTime / 1.3f;
            if (blacka > 1f)
            {
                blacka = 1f;
                // The stored day is the day of the month, and a missing key reads as 0. The ad can
                // therefore only appear on a later launch on the same day as the last one, and
                // only when the SDK reports an ad ready.
                int currentDay = PlayerPrefs.GetInt(Globel.getUserId()+"BeginCurrentDayKeyy");
                int day = System.DateTime.Now.Day;
                if (currentDay == day && Globel.isSingleSdkVisible
                    && SingleSDKForUnity.SingleSDKOpenApi.getInstance().isAdAvailable())
                {
                    SingleSDKForUnity.SingleSDKOpenApi.getInstance().ShowAdPage();
                }
                PlayerPrefs.SetInt(Globel.getUserId()+"BeginCurrentDayKeyy", day);
                PlayerPrefs.Save();
                // Globel.now above 2 goes to the notice check, which picks "gonggao" or
                // "zhujiemian"; a value of 2 or less plays "kaichangdonghua_01".
                if (Globel.now > 2)
                {
                    if (Globel.saveCurrentGonggaoDay())
                    {
                        Application.LoadLevel("gonggao");
                    }
                    else
                    {
                        Application.LoadLevel("zhujiemian");
                    }
                }
                else {
                    Application.LoadLevel("kaichangdonghua_01");
                }
            }
        }
        bg.color = new Color(255f, 255f, 255f, bga);

        black.color = new Color(255f, 255f, 255f, blacka);
    }

    IEnumerator Load()
    {
        yield return new WaitForSeconds(4.5f);

        if (Globel.isSingleSdkVisible) {
            SingleSDKForUnity.SingleSDKOpenApi.getInstance().Login();
        }

        PayScripts.instance.startloadMusic();
        PayScripts.instance.fetchCurrentLang();

        StartCoroutine(gotoScene());
    }

    IEnumerator gotoScene()
    {
        yield return new WaitForSeconds(0.5f);
        Debug.Log("BeginScene.gotoScene...");
        hasFinish = true;
    }
}
