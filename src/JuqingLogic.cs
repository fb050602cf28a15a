/*
 * Localizes the attached sprite's name, then fades the sprite in and out on a timeline measured
 * from scene start: wait, fade in, hold, fade out, then stay invisible.
 */
using UnityEngine;

public class JuqingLogic : MonoBehaviour {

	//开始初始停住的时间
	public float waitTime;
	//出现的时间
	public float appearDuration;
	//停住的时间
	public float stayTime;
	//消失的时间
	public float disappearDuration;
	//开始消失的时间
	private float stopTime;
	//计时器
	private float startDuration;

	private float apl;

	// Use this for initialization
	void Start () {
		// Example: waitTime 1, appearDuration 2, stayTime 3 and disappearDuration 1 give a fade-in
		// from 1 s to 3 s, a hold until 6 s and a fade-out until 7 s.
		stopTime = waitTime + appearDuration + stayTime ;
		startDuration = 0;
		tk2dSprite sprite = GetComponent<tk2dSprite> ();
		string spriteName = sprite.Collection.GetSpriteNameById(sprite.spriteId);
		sprite.SetSprite(sprite.Collection, Globel.getLocalizableString(spriteName));

		// apl starts at 0, so the sprite stays invisible until its fade-in window opens.
		sprite.color = new Color(1f,1f,1f,apl);
	}
	
	// Update is called once per frame
	void Update () {
		startDuration += Time.deltaTime;
		if (startDuration > waitTime &&  startDuration < (waitTime + appearDuration)) {
			//开始颜色变化
			float rate = 1/appearDuration;
			apl = apl + rate*Time.deltaTime;
			if(apl > 1){
				apl = 1;
			}
			GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, apl);
		} else if(startDuration > stopTime && (startDuration < stopTime +disappearDuration)){
			//开始淡出
			float rate = 1/disappearDuration;
			apl = apl - rate*Time.deltaTime;
			if(apl < 0){
				apl = 0;
			}
			GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, apl);
		}else if(startDuration > stopTime + disappearDuration){
					GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
		}
	}
}
