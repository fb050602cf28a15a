/*
 * Turns a mouse press and release into a swipe and sends Up, Down, Left or Right to the left or
 * right hand, chosen by which half of the screen the press began on; input is ignored once the
 * game state is End.
 */
using UnityEngine;

public class PlayCTwo : MonoBehaviour {	
	private Vector3 first;		
	private Vector3 second;
	public GameObject handleft;
	public GameObject handright;
	public GameObject target;
	
	// Use this for initialization
	void Start () {	
		
	}
	
	// Update is called once per frame
	void Update () {	
		
		if(GameController.instance.gameState==GameState.End){
			return;
		}
		if(Input.GetMouseButtonDown(0)){			
			second = Vector3.zero;//清除坐标0
			first = Input.mousePosition;//获取鼠标位置
			if(first.x <= Screen.width/2)
			{
				target = handleft;
			}
			else
			{
				target = handright;
			}
		}	
		
		if(Input.GetMouseButtonUp(0))
		{
			second = Input.mousePosition;
		}
		
		
		
		// Vector3.zero marks "unset", so a press exactly at the screen origin is ignored. Example:
		// press (100,300), release (180,320): dx 80 beats dy 20 and is at least 50, so "Right"
		// goes to handleft. Moves under 50 px, or with equal dx and dy, send nothing and stay set
		// until the next press.
		if(first!=Vector3.zero&&second!=Vector3.zero){
			if(Mathf.Abs(second.x - first.x) > Mathf.Abs(second.y - first.y)){
				
				if(second.x-first.x>=50){
					target.SendMessage("Right");
					first = Vector3.zero;
					second = Vector3.zero;
				}
				else if(first.x-second.x>=50)
				{
					target.SendMessage("Left");
					first = Vector3.zero;
					second = Vector3.zero;
				}
			}
			if(Mathf.Abs(second.x - first.x) < Mathf.Abs(second.y - first.y))
			{
				if(second.y-first.y >= 50)
				{
					target.SendMessage("Up");
					first = Vector3.zero;
					second = Vector3.zero;
				}		
				else if(first.y-second.y >= 50)
				{
					target.SendMessage("Down");
					first = Vector3.zero;
					second = Vector3.zero;
				}			
			}
		}
	}
}
