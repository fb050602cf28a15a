using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps its object across scene loads. RXMoreJson.LoadJson adds it to the "MoreGame" object it makes
/// in begin, so that object, and the downloads MoreGame runs on it, live on after begin unloads.
/// </summary>
public class TimeGameObject : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}
}
