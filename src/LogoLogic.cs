/*
 * Shows the logo screen for four seconds after start, then loads the scene named begin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogoLogic : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
        StartCoroutine (load ());
	}

    IEnumerator load()
    {
        yield return new WaitForSeconds (4);
        Application.LoadLevel ("begin");
    }
}
