using UnityEngine;

/// <summary>
/// Tutorial helper that toggles the tuowei object.
/// </summary>
public class yindao : MonoBehaviour {

	public GameObject tuowei;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Show(){
		tuowei.SetActive (true);
	}
	/// <summary>
	/// Needs tuowei assigned before Show or Hide is called.
	/// </summary>
	public void Hide(){
		tuowei.SetActive (false);
	}
}
