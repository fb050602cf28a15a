/*
 * Slides this object to end's position and back, one second each way, looping forever through
 * iTween.
 */
using UnityEngine;

public class PingPangAnimation : MonoBehaviour {
	
	
	public Transform end;
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("position", end.position, "time", 1.0f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
		
	}
	
}
