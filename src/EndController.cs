/*
 * Shows the ending once Show is called. The end sprite fades in at 0.009 per frame (about 112
 * frames) and stays for 5 s. The black cover then fades in at the same rate, and one second after
 * it is full, "zhangjie_aboutme" loads. isOver freezes Update once the coroutine has started, so
 * it starts only once.
 */
using UnityEngine;
using System.Collections;

public class EndController : MonoBehaviour {

    public tk2dSprite end;
    public GameObject endParticle;
    private bool show = false;
    private float colorchange = 0;

    public SpriteRenderer black;

    private float showTime = 0f;

    private bool isOver = false;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (isOver) {
            return;
        }
        if (show) {
            if (colorchange < 1) {
                colorchange += 0.009f;
            } else {
                colorchange = 1;
                show = false;
            }
            end.color = new Color(255f, 255f, 255f, colorchange);
        } else {
            // Before Show is called colorchange is 0, so Update does nothing. The 5 s timer only
            // runs after the sprite has reached full alpha.
            if (colorchange >= 1) {
                showTime += Time.deltaTime;

                if (showTime > 5) {
                    float blackCh = black.color.a + 0.009f;
                    if (blackCh > 1) {
                        blackCh = 1;
                        isOver = true;

                        StartCoroutine(gotoMain());
                    }
                    black.color = new Color(255f, 255f, 255f, blackCh);
                }
            } 
        }
	}

    public void Show() {
        show = true;
        endParticle.SetActive(true);
    }

    IEnumerator gotoMain() {
        yield return new WaitForSeconds(1);
        Application.LoadLevel("zhangjie_aboutme");
    }
}
