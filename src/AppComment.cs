/*
 * Shows a localized rating prompt over a full-screen black overlay, then returns to the "zhangjie"
 * scene. The overlay fades out when the scene starts and fades back in before it leaves. Start
 * finds the overlay by the GameObject name "black" and sets both sprites from localization keys.
 * Update runs the isStart fade-out and the isEnd fade-in. closeScene reactivates the overlay,
 * swaps the flags and plays the shared button sound; once the fade-in is full, a short coroutine
 * loads the scene.
 */
using UnityEngine;
using System.Collections;

public class AppComment : MonoBehaviour {

    private SpriteRenderer black;
    private bool isStart;
    private bool isEnd;

    public tk2dSprite txtSprite;
    public tk2dSprite btnSprite;

	// Use this for initialization
	void Start () {
        black = GameObject.Find("black").GetComponent<SpriteRenderer>();
        isStart = true;

        string txt = Globel.getLocalizableString("pingjia_neirong");         
        txtSprite.SetSprite(txtSprite.Collection, txt);

        txt = Globel.getLocalizableString("pingjia_yes");
        // The button frame is looked up in the text sprite's collection, so both frames must be in
        // that one collection.
        btnSprite.SetSprite(txtSprite.Collection, txt);

    }
	
	// Update is called once per frame
	void Update () {
        // If no "black" object was found, Update returns at once, so the back key and both fades
        // are ignored.
        if (black == null) {
            return;
        }
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) { 
            closeScene();
        }
        if (isStart)
        {

            // The step is 0.09 per frame, so an overlay at alpha 1 drops below zero on frame 12 (1
            // - 12 × 0.09 = -0.08), gets clamped to 0 and is hidden.
            float alpha = black.color.a - 0.09f;

            if (alpha < 0)
            {
                isStart = false;
                alpha = 0f;
                black.gameObject.SetActive(false);
            }
            Color newColor = new Color(black.color.r, black.color.g, black.color.b, alpha);

            black.color = newColor;



        }

        if (isEnd)
        {
            float alpha = black.color.a + 0.09f;
            if (alpha > 1.0f)
            {
                alpha = 1f;
                isEnd = false;

                StartCoroutine(closeSceneByDeley());
                
            }
            Color newColor = new Color(black.color.r, black.color.g, black.color.b, alpha);

            black.color = newColor;
        }
	}

    void closeScene()
    {
        black.gameObject.SetActive(true);
        isStart = false;
        isEnd = true;
        ButtonSoundController.instane.PlaySound();
    }

    IEnumerator closeSceneByDeley(){
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel("zhangjie");
    }

    void dianzan()
    {
        Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
        

    }
}
