/*
 * Reads swipes on two hand objects and walks them through a fixed sequence held in step. A press
 * picks handleft or handright by screen half and its release completes the swipe. A swipe of at
 * least 50 pixels, by the expected hand in the expected direction, sends that hand a message and
 * raises step. The order is handleft Up twice, then Right four times, then handright Up twice,
 * then Left four times, with jiantou objects swapped as each leg ends. Update handles the
 * End-state fade first, then the goal wait, then input.
 */
using UnityEngine;

/// <summary>
/// Swipe tutorial for one level: each correct swipe moves one hand a single cell and advances step,
/// and the arrows jiantou1 to jiantou4 show the current leg.
/// </summary>
public class TeachingControlOne : MonoBehaviour {
	public GameObject jiantou1;
	public GameObject jiantou2;
	public SpriteRenderer black;
	public GameObject jiantou3;
	public GameObject jiantou4;

	private Vector3 first;
	private Vector3 second;
	/// <summary>
	/// Runs from 1 to 13; no handler matches 13, so swipes after the last leg do nothing.
	/// </summary>
	int step = 1;
	public GameObject handleft;
	public GameObject handright;
	public GameObject target;

	// Use this for initialization
	void Start () {
		// Only the first leg's jiantou is switched on here; the swipe handlers switch on the later
		// ones.
		jiantou1.SetActive (true);
	}

	/// <summary>
	/// Alpha written to black, kept between 0 and 1; it starts at 1, so a fade out begins fully
	/// covered.
	/// </summary>
	private float colorchange = 1;
	/// <summary>
	/// Seconds spent with handright on the goal cell. It is never reset, so once it passes 4 the
	/// fade keeps running.
	/// </summary>
	private float waittime;

	// Update is called once per frame
	void Update () {
		// While the game is in End, black's alpha drops by Globel.colorChangeSpeed each frame, not
		// scaled by frame time. At 0 the state becomes Start, and input is skipped until then.
		if (GameController.instance.gameState == GameState.End) {
			if (colorchange > 0) {
				colorchange -= Globel.colorChangeSpeed;
			} else {
				colorchange = 0;
				GameController.instance.gameState = GameState.Start;
			}
			black.color = new Color (255, 255, 255, colorchange);
			return;
		}


		// Once handright has spent 4 seconds of frame time at col 16, row 7, black fades back up
		// to alpha 1. Input is still read during this.
		if (handright.GetComponent<TileMapPosition> ().col == 16 && handright.GetComponent<TileMapPosition> ().row == 7) {
			if (waittime < 4) {
				waittime += Time.deltaTime;
			} else if (waittime >= 4) {
				if (colorchange < 1) {
					colorchange += Globel.colorChangeSpeed;
				} else {
					colorchange = 1;
				}
				black.color = new Color (255, 255, 255, colorchange);
			} 
		}


		//Remember to reset the first and second point after use.
		if (Input.GetMouseButtonDown (0)) {
			// Clearing second stops an earlier release from pairing with this new press.
			second = Vector3.zero;
			first = Input.mousePosition;
			// Screen.width / 2 is integer division, so with a width of 1080 a press at x = 540
			// picks handleft.
			if (first.x <= Screen.width / 2) {
				target = handleft;
			} else {
				target = handright;
			}
		}
		if (Input.GetMouseButtonUp (0)) {
			second = Input.mousePosition;
		}

	


		// Vector3.zero means "no point", so a press at screen pixel (0, 0) counts as none. Points
		// that match no step stay set and are tested again each frame until the next press clears
		// second. After a match both points are zero, so the vertical test reads 0 < 0 and is
		// skipped.
		if (first != Vector3.zero && second != Vector3.zero) {
			//H
			if (Mathf.Abs (second.x - first.x) > Mathf.Abs (second.y - first.y)) {
				//to right
				if (second.x - first.x >= 50) {
					// Steps are checked in descending order because a match raises step and the
					// next if reads it again. In ascending order, one swipe at step 3 would run on
					// through 4, 5 and 6.
					if (step == 6) {
                        // Only handleft counts in this leg; a handright swipe leaves step and both
                        // points unchanged.
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 7;
                            // The last rightward swipe hands over to handright's upward leg.
                            jiantou2.SetActive(false);
                            jiantou3.SetActive(true);
                        }
                    }
					if (step == 5) {
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 6;
                        }
                    }
					if (step == 4) {
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 5;
                        }
                    }
					if (step == 3) {
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 4;
                        }
                    }


				} else if (first.x - second.x >= 50) {

					if (step == 12) {
                        if (target == handright)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 13;
                            // With jiantou4 off, all four jiantou objects have been turned off by
                            // the handlers.
                            jiantou4.SetActive(false);
                        }
                    }
					if (step == 11) {
                        if (target == handright)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 12;
                        }
                    }
					if (step == 10) {
                        if (target == handright)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 11;
                        }
                    }
					if (step == 9) {
                        if (target == handright)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 10;
                        }
                    }


				}
			} 

			//V
			if (Mathf.Abs (second.x - first.x) < Mathf.Abs (second.y - first.y)) {
				// Order 2, 1, 8, 7 never lets a raised step meet a later check. A downward swipe is
				// discarded at every step.
				if (second.y - first.y >= 50) {
					if (step == 2) {
                        if (target == handleft)
                        {
                            target.SendMessage("Up");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 3;

                            // handleft's second Up ends its first leg, so the display switches to
                            // the rightward leg.
                            jiantou1.SetActive(false);
                            jiantou2.SetActive(true);
                        }
                    }
					if (step == 1) {
                        if (target == handleft)
                        {
                            target.SendMessage("Up");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 2;
                        }
                    }
					if (step == 8) {
                        if (target == handright)
                        {
                            target.SendMessage("Up");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 9;
                            // handright's second Up hands over to its leftward leg.
                            jiantou3.SetActive(false);
                            jiantou4.SetActive(true);
                        }
                    }
					if (step == 7) {
                        if (target == handright)
                        {
                            target.SendMessage("Up");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 8;
                        }
                    }

				} else if (first.y - second.y >= 50) {
					//do not thing, wait for next;
					first = Vector3.zero;
					second = Vector3.zero;

				}
			}
		}
	}
}
