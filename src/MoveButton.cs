/*
 * While this button is held during Game state, it stays shrunk and sends its direction's message
 * to the target, repeating every 0.15 seconds; on release it returns to full size.
 */
using UnityEngine;

public class MoveButton : MonoBehaviour {

	public GameObject target;
	public Direction dir;
	private Vector3 scale = new Vector3(0.7f,0.7f,1);
	private float time = 0.15f;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDrag () {
		if(GameController.instance.gameState == GameState.Game){
			transform.localScale = scale;
			// Time starts at 0.15, so the first drag frame fires at once; after that, frames add
			// up until 0.15 seconds have passed.
			if(time < 0.15f){
				time += Time.deltaTime;
				return;
			}
			switch(dir){
			case Direction.Left:
				ButtonSoundController.instane.PlaySound();
				target.SendMessage("Left");
				time = 0;
				break;
			case Direction.Right:
				ButtonSoundController.instane.PlaySound();
				target.SendMessage("Right");
				time = 0;
				break;
			case Direction.Up:
				ButtonSoundController.instane.PlaySound();
				target.SendMessage("Up");
				time = 0;
				break;
			case Direction.Down:
				ButtonSoundController.instane.PlaySound();
				target.SendMessage("Down");
				time = 0;
				break;
			}
		}

	}

	void OnMouseUp(){
		transform.localScale =  Vector3.one;
		if(GameController.instance.gameState == GameState.Game){
			// Restoring the full delay lets the next press send its message immediately.
			time = 0.15f;
		}
	}

}
