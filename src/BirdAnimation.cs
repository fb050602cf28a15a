/*
 * Shows the bird's first child when either hand stands on the bird's col and row, and hides it
 * four seconds later. Start caches both hands' tile positions, which Update compares each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BirdAnimation : MonoBehaviour {
    public int col;
    public int row;
    private TileMapPosition leftHand;
    private TileMapPosition rightHand;
    private bool isHide = false;
    // Use this for initialization
    void Start() {
        leftHand = GameController.instance.hands[0].GetComponent<TileMapPosition>();
        rightHand = GameController.instance.hands[1].GetComponent<TileMapPosition>();
    }

    // Update is called once per frame
    void Update() {
        if ((leftHand.col == col && leftHand.row == row)
            || (rightHand.col == col && rightHand.row == row)) {
            if (!transform.GetChild(0).gameObject.activeSelf) {
                transform.GetChild(0).gameObject.SetActive(true);
                // The flag is set only when the child was inactive, so a hand resting on the tile
                // starts one timer, not one per frame.
                isHide = true;
            }
        }
        if (isHide) {
            StartCoroutine(HideAnimation());
            isHide = false;
        }
    }

    IEnumerator HideAnimation() {

        // If a hand is still on the tile after hiding, the next Update shows the child again and
        // restarts the timer.
        yield return new WaitForSeconds(4);
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
