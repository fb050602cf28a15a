/*
 * Points its tk2dButton at the parent, sending it a Close message.
 */
using UnityEngine;

public class RXClose : MonoBehaviour {

	// Use this for initialization
	void Start () {
	GetComponent<tk2dButton>().targetObject=transform.parent.gameObject;
	GetComponent<tk2dButton>().messageName="Close";
	}
}
