/*
 * Plays a chapter title intro. The object's own sprite brightens from black, then child 0 and the
 * localized title on child 1 fade in, then everything darkens. At the end the object disables
 * itself and starts the main camera's music. Start sets child 1's frame from the nameKey
 * localization entry. Every step uses a fixed per-frame increment, so the timing depends on frame
 * rate.
 */
using UnityEngine;

public class ChapterAnimation : MonoBehaviour {

    private float colorchange = 0;
    private float alphachange = 0;
    private bool showson = false;
    private float hidechange = 1f;
    private bool hide = false;
    private float appearApl;
    private int showIndex;

    public string nameKey;

    // Use this for initialization
    void Start () {
        showIndex=0;
        appearApl = (25f / 255f);
        tk2dSprite tk2dsprite = transform.GetChild(1).GetComponent<tk2dSprite>();
        tk2dsprite.SetSprite(tk2dsprite.Collection, Globel.getLocalizableString(nameKey));
    }
	
	// Update is called once per frame
	void Update () {
        // At 0.01 per frame, brightening takes about 100 frames. After that, this branch activates
        // both children and sets showson again on every frame.
        if (colorchange < 1f) {
            colorchange += 0.01f;
            GetComponent<SpriteRenderer>().color = new Color(colorchange, colorchange, colorchange);
        }
        else {
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(1).gameObject.SetActive(true);

            showson = true;
        }
        if (showson && showIndex<3) {
            if (alphachange < 1f) {
                float changeApl=0.01f;

                float alpha1 = transform.GetChild(0).GetComponent<tk2dSprite>().color.a;
                float alpha2 = transform.GetChild(1).GetComponent<tk2dSprite>().color.a;

                // Child 1 starts fading only once child 0 passes 25/255 (about 0.098). Starting
                // from alpha 0, that takes 10 steps, so the title trails by about 10 frames.
                alpha1 += changeApl;
                if(alpha1>appearApl)
                alpha2 += changeApl;

                if (alpha1 > 1)
                    alpha1 = 1;
                // When the title reaches full alpha, showIndex jumps to 5, past the limit of 3.
                // That ends the show phase for good and starts the hide phase.
                if (alpha2 > 1) {
                    alpha2 = 1;
                    showIndex = 5;
                    hide = true;
                    showson = false;
                }

                transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(255f, 255f, 255f, alpha1);
                transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(255f, 255f, 255f, alpha2);

            }
            else {
                showIndex++;
                alphachange = 0f;
                if(showIndex>=3){
                    hide = true;
                    showson = false;
                }
                else{
                    showson = false;
                    Debug.Log("showIndex = "+showIndex);
                    transform.GetChild(showIndex).gameObject.SetActive(true);
                }
            }
            
        }
        // Hiding lowers the parent and both children to black in 0.01 steps, about 100 frames. The
        // object then deactivates, which requires a SoundController on the main camera.
        if (hide) {
            if (hidechange > 0) {
                hidechange -= 0.01f;
                GetComponent<SpriteRenderer>().color = new Color(hidechange, hidechange, hidechange);
                transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(hidechange, hidechange, hidechange);
                transform.GetChild(1).GetComponent<tk2dSprite>().color = new Color(hidechange, hidechange, hidechange);
            }
            else {
                gameObject.SetActive(false);

                Camera.main.GetComponent<SoundController>().startPlayMusic();
            }
        }
	}
}
