/*
 * Runs the login screen. Start sets up SingleSDK with its log policy and Globel.gameid, and
 * destroys any existing PayScripts payment instance. startLogin asks the Android activity to run
 * its login method. loginSuc stores the given id in Globel.device_id, hides loginObj, logs the
 * login and loads the next scene. The Back or Menu key shows loginObj again.
 */
using UnityEngine;
using System.Collections;
using SingleSDKForUnity;
using System.Collections.Generic;

public class LoginLogic : MonoBehaviour
{
	public GameObject loginObj;
	// Use this for initialization
	void Start ()
	{
        SingleSDKOpenApi.getInstance().SetLogPolicy(SingleLogPolicy.SingleLogEveryFirstActive);
        SingleSDKOpenApi.getInstance().StartWithGameId(Globel.gameid);
		if (PayScripts.instance != null) {
			PayScripts.instance.destoryPay ();
		}
		Debug.Log ("LoginLogic.start....");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Application.platform==RuntimePlatform.Android){
			if(Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Menu)){
				// The argument is ignored, because pressKeyBack only reactivates loginObj.
				pressKeyBack("ss");
			}
		}
	}

	public void loginSuc(string userid){
		Globel.device_id=userid;
		loginObj.SetActive (false);
		Globel.loginLog();
		StartCoroutine (gotoGameScene ());
	}

	public void getAppUrl(string url){
		Globel.app_url=url;
	}

	public void pressKeyBack(string userid){
		loginObj.SetActive (true);
	}
	IEnumerator gotoGameScene ()
	{
		// Waits 0.1 seconds of scaled time before LoadLevel replaces the current scene.
		yield return new WaitForSeconds (0.1f);
		Application.LoadLevel ("anull");
	}
	public void startLogin(){
		using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				obj_Activity.Call("login");
			}
		}
	}
}
