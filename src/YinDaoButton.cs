/*
 * While held during play, it repeats the direction message with a click sound once 0.11 seconds of
 * drag time have built up. Up fires only on the first qualifying drag, because up then stays 1.
 * Release resets the timer, so the next press fires at once.
 */
using UnityEngine;

public enum Direction{
	Left,Right,Up, Down
}
public class YinDaoButton : MonoBehaviour {
	public GameObject target;
	public Direction dir;
	private int up = 0;
	//帧延迟
	float time = 0.11f;
	//鼠标按下的时候调用(鼠标处于按下状态 持续调用)
	void OnMouseDrag() {
		
		if(GameController.instance.gameState == GameState.Run){	
			if (time < 0.11f) {
				time+= Time.deltaTime;
			} else {

				switch(dir){
				case Direction.Left:
					ButtonSoundController.instane.PlaySound();
					target.SendMessage("Left");
					time=0;
					break;
				case Direction.Right:
					ButtonSoundController.instane.PlaySound();
					target.SendMessage("Right");
					time=0;
					break;
				case Direction.Up:
					if(up == 0){
						ButtonSoundController.instane.PlaySound();
						target.SendMessage("Up");
						time=0;
						up = 1;
					}
					break;
				case Direction.Down:
					ButtonSoundController.instane.PlaySound();
					target.SendMessage("Down");
					time=0;
					break;
				}
			}
		}
		
	}
	void OnMouseUp() {
		
		transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		
		if(GameController.instance.gameState == GameState.Run){	
			time = 0.11f;
		}
	}
}
