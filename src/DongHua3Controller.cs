/*
 * Runs the third cutscene as a step counter p1 that advances once per frame. The black cover fades
 * out, a path tween plays, the hero appears, a 6 s wait brings in the animation object, an 8 s
 * wait follows, and the cover fades in before the level chosen from Globel.now loads. Step 8 is
 * the skip path, reached from passAnimation or a click while canpass is set. It fades the cover
 * back in from its current alpha and loads the same level.
 */
using UnityEngine;

public class DongHua3Controller : MonoBehaviour {

    public GameObject nanzhujiao;
    public GameObject ani;
    public iTweenEvent path1;
    public GameObject path2;
    public SpriteRenderer black;
    public GameObject skipBtn;

    private float t1 = 0;
    private float t2 = 0;
    private float ca = 0;
    private bool canpass = false;
    private string levelname;

    int p1 = -1;

    private float startalph = 1f;

    // Use this for initialization
    void Start () {
        Globel.logAction("Donghua3");

        if (Globel.isChineseLanguage()) {
            tk2dSprite skipSprite = skipBtn.GetComponent<tk2dSprite>();
            skipSprite.SetSprite(skipSprite.Collection,"mm_but_skip_china");
        }

        // Levels 13 to 18 each select their own scene. Any other value falls back to the level-13
        // scene; for example, a value of 20 gives "cp03_012".
        switch (Globel.now)
        {
            case 13:
                levelname = "cp03_012";
                break;
            case 14:
                levelname = "cp03_022";
                break;
            case 15:
                levelname = "cp03_032";
                break;
            case 16:
                levelname = "cp03_042";
                break;
            case 17:
                levelname = "cp03_052";
                break;
            case 18:
                levelname = "cp03_062";
                break;
            default:
                levelname = "cp03_012";
                break;
            }
    }

    private void passAnimation() {
        p1 = 8;
    }

    // Update is called once per frame
    void Update () {
        if (canpass && Input.GetMouseButtonDown(0)) {
            p1 = 8;
        }
        // Fading out stops as soon as step 8 is set, so the skip fade starts from whatever alpha
        // remains.
        if (startalph > 0 && p1 != 8) {
            startalph -= Globel.colorChangeSpeed;
            black.color = new Color(255f, 255f, 255f, startalph);
        } else {
            if (p1 == -1) {
                iTweenEvent.GetEvent(path1.gameObject, "zhiying_path_02").Play();
                p1 = 0;
            }
        }
        // The path object no longer having an iTween component is taken as the tween being
        // finished.
        if (p1 == 0 && path1.GetComponent<iTween>() == null) {
            nanzhujiao.SetActive(true);
            p1 = 1;
        }
        // Step 2 is checked before step 1. The frame on which step 1 sets p1 to 2 therefore ends
        // with both ani children hidden, and they are shown on the next frame.
        if (p1 == 2) {
            ani.transform.GetChild(0).gameObject.SetActive(true);
            ani.transform.GetChild(1).gameObject.SetActive(true);

            path1.transform.GetChild(0).gameObject.SetActive(false);
            path2.SetActive(false);
            p1 = 3;
        }
        if (p1 == 1) {
            if (t1 < 6.0f) {
                t1 += Time.deltaTime;
            } else {
                p1 = 2;
                ani.SetActive(true);
                ani.transform.GetChild(0).gameObject.SetActive(false);
                ani.transform.GetChild(1).gameObject.SetActive(false);
            }
        }
        if (p1 == 3) {
            if (t2 < 8.0f) {
                t2 += Time.deltaTime;
            } else {
                p1 = 4;
            }
        }
        if (p1 == 4) {
            ca += Globel.colorChangeSpeed;
            if (ca > 1) {
                ca = 1;
                // Only a full run stores the dh3 flag; the skip path loads the level without it.
                PlayerPrefs.SetInt(Globel.getUserId() + "dh3", 1);
                PlayerPrefs.Save();
                Application.LoadLevel(levelname);
            }
            black.color = new Color(255f, 255f, 255f, ca);
        }
        if (p1 == 8) {
            startalph += Globel.colorChangeSpeed;
            if (startalph > 1f) {
                startalph = 1f;
                Application.LoadLevel(levelname);
            }
            black.color = new Color(255f, 255f, 255f, startalph);
        }
    }
}
