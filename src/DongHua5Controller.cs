/*
 * Start logs the scene and sets the localized "comingsoon" sprite. The black cover then fades out
 * at 0.008 per frame, about 125 frames from alpha 1. Once the fade is done, the game state is set
 * to Start on every frame.
 */
using UnityEngine;

public class DongHua5Controller : MonoBehaviour
{

    public SpriteRenderer black;
    public GameObject hand;
    public GameObject ctrl;
    public tk2dSpriteAnimator tou;
    public Animator camera;
    public GameObject comingsoonObj;

    private float time = 0;

    int p1 = -1;

    private float startalph = 1f;

    // Use this for initialization
    void Start()
    {
        Globel.logAction("Donghua5");

        tk2dSprite tk2dsprite = comingsoonObj.GetComponent<tk2dSprite>();
        tk2dsprite.SetSprite(tk2dsprite.Collection, Globel.getLocalizableString("comingsoon"));
    }

    // Update is called once per frame
    void Update()
    {
        if (startalph > 0)
        {
            startalph -= 0.008f;
            black.color = new Color(255f, 255f, 255f, startalph);
        }
        else
        {
            GameController.instance.gameState = GameState.Start;
            if (p1 == -1)
            {
                p1 = 0;
            }
        }
    }
}
