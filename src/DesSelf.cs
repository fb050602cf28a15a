/*
 * Destroys its own game object four seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class DesSelf : MonoBehaviour {

	// Use this for initialization
	void Start () {
	StartCoroutine(Des());
	}
IEnumerator Des()
{
yield return new WaitForSeconds(4);
Destroy(gameObject);
}
}
