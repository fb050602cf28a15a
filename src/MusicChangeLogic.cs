using UnityEngine;

public class MusicChangeLogic : MonoBehaviour {
	//音楽再生してる時間とループさせる時間
	//プレハブから取得するフィールド
	public float startSec;
	public float endSec = 10f;

	// Use this for initialization
	void Start () {
		// Needs an AudioSource on this object; otherwise GetComponent returns null and Start
		// throws.
		AudioSource music_asou = GetComponent<AudioSource>();
		music_asou.volume = 0.1f;
	}
	// Update is called once per frame
	void Update () {

	}
}
