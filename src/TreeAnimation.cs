/*
 * Keeps the tree's sprite hidden and still until either hand's tile col and row match this tree's,
 * then shows and animates it. Nothing here turns it back off.
 */
using UnityEngine;

public class TreeAnimation : MonoBehaviour {
	public int col;
	public int row;
	TileMapPosition leftHand;
	TileMapPosition rightHand;
	// Use this for initialization
	void Start () {
		leftHand=GameController.instance.hands[0].GetComponent<TileMapPosition>();
		rightHand=GameController.instance.hands[1].GetComponent<TileMapPosition>();
		GetComponent<MeshRenderer>().enabled=false;
		GetComponent<tk2dSpriteAnimator>().enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		if((leftHand.col==col && leftHand.row==row)||(rightHand.col==col && rightHand.row==row))
		{
			GetComponent<MeshRenderer>().enabled=true;
			GetComponent<tk2dSpriteAnimator>().enabled=true;
		}
	}
}
