/*
 * Runs the language picker. On load it marks the stored language, and each parameterless
 * SwitchLanguageN method selects index N, updates the marks and saves the choice through Globel.
 * The black overlay fades out at start. On Android, Escape fades it back in and then loads the
 * main menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LanguageLogic : MonoBehaviour {

	public GameObject[] languageGougou;

	private SpriteRenderer black;
	private bool isStart;
	private bool isEnd;
	private int currentLanguage;
	// Use this for initialization
	void Start () {
		black = GameObject.Find ("black").GetComponent<SpriteRenderer>();
		isStart = true;
		currentLanguage = Globel.LanguageIndex;
		initLanguage ();
	}
	
	// Update is called once per frame
	void Update () {
		if (black == null) {
			return;
		}

		if (Application.platform == RuntimePlatform.Android) {
			if(Input.GetKeyDown(KeyCode.Escape)){
				closeScene ();
			}
		}
		
		if (isStart) {
			float value = black.color.a - 0.09f;
			if (value < 0f) {
				isStart = false;
				value = 0f;
				black.gameObject.SetActive(false);
			}
			Color color = new Color(black.color.r,black.color.g,black.color.b,value);
			black.color = color;
		}
		
		if (isEnd) {
			float value = black.color.a + 0.09f;
			if (value > 1f) {
				value = 1f;
				isEnd = false;
				StartCoroutine(closeSceneByDeley());
			}
			Color color = new Color(black.color.r,black.color.g,black.color.b,value);
			black.color = color;
		}
	}
	

	private void closeScene(){
		black.gameObject.SetActive(true);
		isEnd = true;
		ButtonSoundController.instane.PlaySound ();
	}

	private IEnumerator closeSceneByDeley(){
		yield return new WaitForSeconds (0.1f);
		Application.LoadLevel ("zhujiemian");
	}
	
	/// <summary>
	/// There is one wrapper per index from 0 to 13, each fixing its index so it can be called
	/// without arguments.
	/// </summary>
	public void SwitchLanguage0(){
		SwitchLanguage (0);
	}
	public void SwitchLanguage1(){
		SwitchLanguage (1);
	}
	public void SwitchLanguage2(){
		SwitchLanguage (2);
	}
	public void SwitchLanguage3(){
		SwitchLanguage (3);
	}
	public void SwitchLanguage4(){
		SwitchLanguage (4);
	}
	public void SwitchLanguage5(){
		SwitchLanguage (5);
	}
	public void SwitchLanguage6(){
		SwitchLanguage (6);
	}
	public void SwitchLanguage7(){
		SwitchLanguage (7);
	}
	public void SwitchLanguage8(){
		SwitchLanguage (8);
	}
	public void SwitchLanguage9(){
		SwitchLanguage (9);
	}
	public void SwitchLanguage10(){
		SwitchLanguage (10);
	}
	public void SwitchLanguage11(){
		SwitchLanguage (11);
	}
	public void SwitchLanguage12(){
		SwitchLanguage (12);
	}
	public void SwitchLanguage13(){
		SwitchLanguage (13);
	}

	private void SwitchLanguage(int index){
		
		int language = index;
		// Picking the language that is already current returns early, so nothing is redrawn or
		// saved.
		if (currentLanguage == language) {
			return;
		}
		currentLanguage = language;
		
		initLanguage ();
		Globel.saveLanguage (currentLanguage);
	}

	private void initLanguage(){
		Debug.Log("LanguageLogic.initLanguage.currentLanguage = "+currentLanguage);
		// Only the check mark matching currentLanguage stays active. languageGougou needs at least
		// 14 entries or the indexing throws, and an index outside 0–13 leaves every mark hidden.
		for (int i = 0; i < 14; i++) {
			languageGougou[i].SetActive(currentLanguage == i);
		}
	}
}
