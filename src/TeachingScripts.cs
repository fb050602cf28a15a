/*
 * Picks sprite 1 for a Chinese system language and sprite 0 otherwise. It enables its collider
 * three seconds later and deactivates the object when clicked.
 */
using UnityEngine;
using System.Collections;

public class TeachingScripts : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified) {
			GetComponent<tk2dSprite> ().spriteId = 1;
		} else {
			GetComponent<tk2dSprite> ().spriteId = 0;
		}

		StartCoroutine (Move ());
	}

	IEnumerator Move(){
		yield return new WaitForSeconds (3.0f);
		GetComponent<BoxCollider> ().enabled = true;
	}

	void OnMouseDown(){
		gameObject.SetActive (false);
	}
}
