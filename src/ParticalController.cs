using UnityEngine;

/// <summary>
/// Unity still calls these empty Start and Update methods every frame.
/// </summary>
public class ParticalController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}


}
