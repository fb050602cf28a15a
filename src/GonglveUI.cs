using UnityEngine;

/// <summary>
/// Empty placeholder component; Start and Update do nothing yet.
/// </summary>
public class GonglveUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
