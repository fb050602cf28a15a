using UnityEngine;
using System.Collections;

/// <summary>
/// On "tk2dCamera": presents the end of a level. GameController sets pull when the round ends, then
/// hide and win a second later. A loss leaves the level ended, for GameController's retry and home
/// buttons. A win on a share level (above 6, a multiple of 6) first takes the photo for the share
/// panel; TouchMoveController then sets isShowShareUI, and closing the panel wins again. A win then
/// loads the next level: the scene the chapter's cutscene picks for Globel.now, or after a chapter's
/// last level zhangjie, revealing the newly opened page (Globel.lockint).
/// </summary>
public class CameraController : MonoBehaviour {

	public float pull;
	public bool hide;
	public bool win;
	public bool isShowShareUI;

	void Update () {
		if (pull == 0 || !hide) {
			return;
		}
		pull = 0;
		hide = false;
		if (!win) {
			return;
		}

		int level = GameController.instance.level;
		GameObject touch = GameObject.Find("TouchMoveController");
		if (!isShowShareUI && touch != null && level > 6 && level % 6 == 0) {
			touch.GetComponent<TouchMoveController>().paizhao();
			return;
		}

		int now = Globel.now;
		int chapter = (now - 1) / 6 + 1;
		if ((now - 1) % 6 == 0) {
			// Five chapter pages: after the last level nothing new opens.
			if (chapter <= 5) {
				Globel.lockint = chapter;
			}
			Application.LoadLevel("zhangjie");
		} else {
			// Chapters 1 to 3 name their levels cp0X_0Y2, chapters 4 and 5 cp0X_0Y.
			Application.LoadLevel("cp0" + chapter + "_0" + ((now - 1) % 6 + 1) + (chapter <= 3 ? "2" : ""));
		}
	}
}
