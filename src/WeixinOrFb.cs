using UnityEngine;

/// <summary>
/// Has no behaviour of its own.
/// </summary>
public class WeixinOrFb : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}
