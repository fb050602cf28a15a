/*
 * Drives the fourth cutscene with a frame-by-frame step counter p1. After the black cover fades
 * out, waits of 5, 2 and 6 s lead to the hero change: Zhujiao4Color is enabled, "siwang" is shown
 * and "nanzhujue_liang" is hidden. Three path tweens then play in turn, with the jingling object
 * appearing after the second. Finally the cover fades in and the level picked from Globel.now
 * loads. Each tween step starts an iTweenEvent, and the next step waits until the path object has
 * no iTween component. Step 15 is the skip path, reached from passAnimation or a click while
 * canpass is set.
 */
using UnityEngine;

public class DongHua4Controller : MonoBehaviour
{

    public GameObject nvzhujiao;
    public GameObject nanzhujiao;
    public iTweenEvent path1;
    public iTweenEvent path2;
    public iTweenEvent path3;
    public iTweenEvent path4;
    public GameObject jingling;
    public SpriteRenderer black;
    public GameObject skipBtn;

    private float t1 = 0;
    private float t2 = 0;
    private float t3 = 0;
    private float t4 = 0;
    private float ca = 0;
    private float t5 = 0;
    private bool canpass = false;
    private string levelname;

    int p1 = -1;

    private float startalph = 1f;

    // Use this for initialization
    void Start()
    {
        Globel.logAction("Donghua4");

        if (Globel.isChineseLanguage()) {
            tk2dSprite skipSprite = skipBtn.GetComponent<tk2dSprite>();
            skipSprite.SetSprite(skipSprite.Collection,"mm_but_skip_china");
        }

        // Levels 25 to 30 each select one scene; any other value falls back to "cp05_01".
        switch (Globel.now)
        {
            case 25:
                levelname = "cp05_01";
                break;
            case 26:
                levelname = "cp05_02";
                break;
            case 27:
                levelname = "cp05_03";
                break;
            case 28:
                levelname = "cp05_04";
                break;
            case 29:
                levelname = "cp05_05";
                break;
            case 30:
                levelname = "cp05_06";
                break;
            default:
                levelname = "cp05_01";
                break;
            }
    }

    private void passAnimation()
    {
        p1 = 15;
    }

    // Update is called once per frame
    void Update()
    {
        if (canpass && Input.GetMouseButtonDown(0))
        {
            p1 = 15;
        }
        // Once step 15 is set, the fade-out halts and the skip fade below starts from the current
        // alpha.
        if (startalph > 0 && p1 != 15)
        {
            startalph -= Globel.colorChangeSpeed;
            black.color = new Color(255f, 255f, 255f, startalph);
        }
        else
        {
            if (p1 == -1)
            {
                p1 = 0;
            }
        }
        // The steps are checked in ascending order within one frame, so an instant step runs in
        // the same frame as the wait that precedes it. For example, on the frame when t5 passes 2
        // s, p1 becomes 2 and the hero change happens immediately.
        if (p1 == 0)
        {
            if (t1 < 5.0f)
            {
                t1 += Time.deltaTime;
            }
            else
            {
                p1 = 1;
            }
        }
        if (p1 == 1) {
            if (t5 < 2.0f) {
                t5 += Time.deltaTime;
            } else {
                p1 = 2;
            }
        }
        if (p1 == 2)
        {
            nanzhujiao.GetComponent<Zhujiao4Color>().enabled = true;
            nanzhujiao.transform.Find("siwang").gameObject.SetActive(true);
            nanzhujiao.transform.Find("nanzhujue_liang").gameObject.SetActive(false);

            p1 = 3;
        }
        if (p1 == 3)
        {
            if (t2 < 6.0f)
            {
                t2 += Time.deltaTime;
            }
            else
            {
                p1 = 4;
            }
        }
        // The first path's child is shown before its tween starts, and it stays visible until step
        // 6.
        if (p1 == 4)
        {
            path1.transform.GetChild(0).gameObject.SetActive(true);
            iTweenEvent.GetEvent(path1.gameObject, "yingdao_path_01").Play();
            p1 = 5;
        }
        // The 5 s wait starts only after the first tween has finished; path2's child is activated
        // again on each frame of the wait.
        if (p1 == 5 && path1.GetComponent<iTween>() == null)
        {
            path2.transform.GetChild(0).gameObject.SetActive(true);
            if (t3 < 5.0f)
            {
                t3 += Time.deltaTime;
            }
            else
            {
                p1 = 6;
            }
        }
        if (p1 == 6)
        {
            path1.transform.GetChild(0).gameObject.SetActive(false);
            iTweenEvent.GetEvent(path2.gameObject, "yingdao_path_02").Play();
            p1 = 7;
        }
        if (p1 == 7 && path2.GetComponent<iTween>() == null)
        {
            path4.transform.GetChild(0).gameObject.SetActive(true);
            iTweenEvent.GetEvent(path4.gameObject, "jingling_chuxian").Play();
            p1 = 8;
        }
        if (p1 == 8 && path4.GetComponent<iTween>() == null)
        {
            jingling.transform.GetChild(0).gameObject.SetActive(true);
            p1 = 9;
        }
        if (p1 == 9)
        {
            // Within step 9's 5 s, the path4 child hides after 2 s and the jingling skeleton
            // switches animation after 2.8 s. Both writes repeat on every frame until step 10.
            if (t4 > 2.0)
            {
                path4.transform.GetChild(0).gameObject.SetActive(false);
            }
            if (t4 > 2.8f)
            {
                jingling.transform.GetChild(0).GetComponent<SkeletonAnimation>().AnimationName = "jingling_jianbian";
            }
            if (t4 < 5.0f)
            {
                t4 += Time.deltaTime;
            }
            else
            {
                p1 = 10;
            }
        }
        if (p1 == 10)
        {
            path3.transform.GetChild(0).gameObject.SetActive(true);
            iTweenEvent.GetEvent(path3.gameObject, "path_03").Play();
            p1 = 11;
        }
        if (p1 == 11 && path3.GetComponent<iTween>() == null)
        {
            // This closing fade uses a fixed 0.01 per frame, about 100 frames, while the opening
            // and skip fades use Globel.colorChangeSpeed.
            ca += 0.01f;
            if (ca > 1)
            {
                ca = 1;
                p1 = 12;
                // A completed run stores the dh5 flag; the skip path loads without it.
                PlayerPrefs.SetInt(Globel.getUserId() + "dh5", 1);
                PlayerPrefs.Save();
                Application.LoadLevel(levelname);
            }
            black.color = new Color(255f, 255f, 255f, ca);
        }
        if (p1 == 15)
        {
            startalph += Globel.colorChangeSpeed;
            if (startalph > 1f)
            {
                startalph = 1f;
                Application.LoadLevel(levelname);
            }
            black.color = new Color(255f, 255f, 255f, startalph);
        }
    }
}
