using UnityEngine;

public class Zhujiao4Color : MonoBehaviour {
    public tk2dSprite[] tks;
    private float color = 1;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Alpha drops by 0.007 per frame, so 1 reaches below zero after about 143 frames; the fade
        // speed therefore depends on frame rate.
        if (color < 0) {
            return;
        }
        for (int i = 0; i < tks.Length; i++) {
            tks[i].color = new Color(tks[i].color.r, tks[i].color.g, tks[i].color.b, color);
        }
        color -= 0.007f;
    }
}
