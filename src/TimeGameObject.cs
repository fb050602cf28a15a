using UnityEngine;
using System.Collections;

/// <summary>
/// Added to the "MoreGame" object that RXMoreJson.LoadJson makes in begin: keeps that object, and
/// the downloads MoreGame runs on it, alive after begin unloads.
/// </summary>
public class TimeGameObject : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}
}
