using UnityEngine;
using System.Collections;

/// <summary>
/// Scroller of the chapter pages (SceneManager.chapters, page 0 about me, 1..5 the chapters). While
/// pressed, the pages follow the finger through SceneManager's Right and Left (pixels, 100 to a
/// world unit); on release, a swipe of 50 pixels or more moves one page, and AutoLeft and AutoRight
/// (world units) slide the page shown to the centre, x = 0.
/// </summary>
public class ScrollViewLogic : MonoBehaviour {

	public SceneManager manager;
	public bool canScroll;
	public int currentPage;

	private float speed = 20f;
	private bool ispress;
	private bool settle;
	private float beginX;
	private float lastX;

	void Awake () {
		// A newly opened page (Globel.lockint) is revealed first; SceneManager lets it scroll again
		// when the reveal is over.
		canScroll = Globel.lockint == 0;
	}

	public void scrollToPage (int page) {
		currentPage = page;
		// Dengwei stores the pages' positions, the base that Right, Left, AutoRight and AutoLeft add to.
		manager.SendMessage("Dengwei");
		Slide(manager.chapters[page].transform.position.x);
	}

	public void enableScroll () {
		canScroll = true;
	}

	void Update () {
		if (ispress) {
			float dx = Input.mousePosition.x - lastX;
			lastX = Input.mousePosition.x;
			if (dx > 0) {
				manager.SendMessage("Right", dx);
			} else if (dx < 0) {
				manager.SendMessage("Left", -dx);
			}
			if (Input.GetMouseButtonUp(0)) {
				ispress = false;
				settle = true;
				float swipe = Input.mousePosition.x - beginX;
				if (swipe <= -50 && currentPage < manager.chapters.Length - 1) {
					currentPage++;
				} else if (swipe >= 50 && currentPage > 0) {
					currentPage--;
				}
			}
		} else if (canScroll && Input.GetMouseButtonDown(0)) {
			ispress = true;
			settle = false;
			beginX = Input.mousePosition.x;
			lastX = beginX;
		}

		if (settle) {
			float x = manager.chapters[currentPage].transform.position.x;
			float step = speed * Time.deltaTime;
			if (Mathf.Abs(x) <= step) {
				settle = false;
				Slide(x);
			} else {
				Slide(x > 0 ? step : -step);
			}
		}
	}

	/// <summary>
	/// Moves every page left by x world units, or right when x is negative.
	/// </summary>
	void Slide (float x) {
		if (x > 0) {
			manager.SendMessage("AutoLeft", x);
		} else if (x < 0) {
			manager.SendMessage("AutoRight", -x);
		}
	}
}
