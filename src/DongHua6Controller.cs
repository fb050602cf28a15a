/*
 * Plays the sixth cutscene. The black cover fades out, the Animator is enabled once the cover is
 * clear, and the cover fades back in before the level chosen from Globel.now loads. Any of
 * AnimationEnd, passAnimation or a click while canpass is set ends the scene by setting isend.
 * Showyinfu only activates the yinfu object.
 */
using UnityEngine;

public class DongHua6Controller : MonoBehaviour {

    public SpriteRenderer black;
    public GameObject yinfu;
    public GameObject skipBtn;
    private bool isend = false;
    private float ca = 0;
    private bool canpass = false;
    private string levelname;

    private float startalph = 1f;

	// Use this for initialization
	void Start () {
        Globel.logAction("Donghua6");

        if (Globel.isChineseLanguage()) {
            tk2dSprite skipSprite = skipBtn.GetComponent<tk2dSprite>();
            skipSprite.SetSprite(skipSprite.Collection, "mm_but_skip_china");
        }

        // Levels 19 to 24 each select one scene; any other value falls back to "cp04_01".
        switch (Globel.now)
        {
            case 19:
                levelname = "cp04_01";
                break;
            case 20:
                levelname = "cp04_02";
                break;
            case 21:
                levelname = "cp04_03";
                break;
            case 22:
                levelname = "cp04_04";
                break;
            case 23:
                levelname = "cp04_05";
                break;
            case 24:
                levelname = "cp04_06";
                break;
            default:
                levelname = "cp04_01";
                break;
            }
    }
	
    private void passAnimation() {
        isend = true;
    }
	// Update is called once per frame
	void Update () {
        if (canpass && Input.GetMouseButtonDown(0)) {
            isend = true;
        }
        // Setting isend stops the fade-out at once, so the closing fade starts from the current
        // alpha.
        if (startalph > 0 && !isend) {
            startalph -= Globel.colorChangeSpeed;
            black.color = new Color(255f, 255f, 255f, startalph);
        } else {
            // The Animator is enabled again on every frame from the end of the fade-out on,
            // including during the closing fade.
            GetComponent<Animator>().enabled = true;
        }
        if (isend) {
            
            startalph += Globel.colorChangeSpeed;
            if (startalph > 1f) {
                startalph = 1f;

                // The dh4 flag is written only when absent, so an existing value is left as it is;
                // it is stored on both the played and the skipped path.
                if (!PlayerPrefs.HasKey(Globel.getUserId() + "dh4"))
                {
                    PlayerPrefs.SetInt(Globel.getUserId() + "dh4", 1);
                    PlayerPrefs.Save();
                }
                

                Application.LoadLevel(levelname);
            }
            black.color = new Color(255f, 255f, 255f, startalph);
        }
	}

    public void AnimationEnd() {
        isend = true;
    }

    public void Showyinfu() {
        yinfu.SetActive(true);
    }
}
