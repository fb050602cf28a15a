/*
 * Reads swipes on two hand objects exactly as TeachingControlOne does, but over a 19-step
 * sequence. handleft moves Right for steps 1 to 4 and Up at 5. handright moves Up at 6 and Left
 * for 7 to 9. handleft then moves Left for 10 and 11, Right for 12 and 13, Down at 14 and Left for
 * 15 to 18. Update runs the End-state fade, then the goal wait on both hands, then the home
 * fade-in, then input.
 */
using UnityEngine;

public class TeachingControlTwo : MonoBehaviour {
	public SpriteRenderer black;
	public GameObject home;
	/// <summary>
	/// Set in Start when the saved key exists; while it is true, Update raises home's alpha toward
	/// color.
	/// </summary>
	public bool show;
	/// <summary>
	/// Target alpha for home, read from its sprite in Start; it stays 0 when the key is absent.
	/// </summary>
	private float color;
	/// <summary>
	/// Alpha written to home while show is true; it climbs by 0.006 per frame starting from 0.
	/// </summary>
	private float alpha;
	void Start(){
		// The key joins the user id with a fixed suffix, so the home fade-in follows that user's
		// saved flag.
		if (PlayerPrefs.HasKey (Globel.getUserId () + "pushGameTeaching2")) {
			show = true;
			color = home.GetComponent<tk2dSprite>().color.a;
		} 

		jiantou1.SetActive (true);
	}
	public GameObject jiantou1;
	public GameObject jiantou2;
	public GameObject jiantou3;
	public GameObject jiantou4;
	public GameObject jiantou5;
	public GameObject jiantou6;

	private Vector3 first;
	private Vector3 second;
	/// <summary>
	/// Runs from 1 to 19; no handler matches 19, so later swipes do nothing.
	/// </summary>
	int step = 1;
	public GameObject handleft;
	public GameObject handright;
	public GameObject target;
	private float colorchange = 1;
	private float waittime;

	// Update is called once per frame
	void Update () {
		// In End, black fades down by Globel.colorChangeSpeed per frame until it reaches 0, then
		// the state becomes Start. Nothing else runs meanwhile.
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


		// The goal needs both hands in place: handright at col 16, row 9 and handleft at col 12,
		// row 7. After 4 seconds there, black fades back up to 1.
		if (handright.GetComponent<TileMapPosition> ().col == 16 && handright.GetComponent<TileMapPosition> ().row == 9
		    && handleft.GetComponent<TileMapPosition> ().col == 12 && handleft.GetComponent<TileMapPosition> ().row == 7) {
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



		// The write comes before the increment, so the last alpha written stays just under color.
		// With color 1 this takes about 167 frames (1 / 0.006). If show is true while color is 0,
		// home is activated and show clears at once.
		if (show) {
			home.SetActive (true);
			if (alpha < color) {
				home.GetComponent<tk2dSprite> ().color = new Color (home.GetComponent<tk2dSprite> ().color.r, home.GetComponent<tk2dSprite> ().color.g, home.GetComponent<tk2dSprite> ().color.b, alpha);
			} else {
				show = false;
			}
			alpha += 0.006f;
		}



		//Remember to reset the first and second point after use.
		if (Input.GetMouseButtonDown (0)) {
			second = Vector3.zero;
			first = Input.mousePosition;
			if (first.x <= Screen.width / 2) {
				target = handleft;
			} else {
				target = handright;
			}
		}
		if (Input.GetMouseButtonUp (0)) {
			second = Input.mousePosition;

		}

		// Vector3.zero marks an unset point. Unmatched or short rightward swipes keep their
		// points, which are tested again each frame until the next press clears second.
		if (first != Vector3.zero && second != Vector3.zero) {
			//H
			if (Mathf.Abs (second.x - first.x) > Mathf.Abs (second.y - first.y)) {
				//to right
				if (second.x - first.x >= 50) {
					// Descending order (13, 12, 4, 3, 2, 1) stops one swipe from passing through
					// several steps, because each match raises step before the lower checks run.
					if (step == 13) {
                        // Steps 12 and 13 bring handleft back rightward after its leftward leg.
                        // Step 13 shows jiantou6 for the downward swipe that follows.
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 14;
                            jiantou1.SetActive(false);
                            jiantou6.SetActive(true);
                        }
                    }
					if (step == 12) {
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 13;
                        }
                    }
					if (step == 4) {
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 5;
                            // End of the first rightward leg: the display moves to handleft's
                            // upward swipe.
                            jiantou1.SetActive(false);
                            jiantou2.SetActive(true);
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
					if (step == 2) {
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 3;
                        }
                    }
					if (step == 1) {
                        if (target == handleft)
                        {
                            target.SendMessage("Right");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 2;
                        }
                    }

				} else if (first.x - second.x >= 50) {
					// The leftward checks also run from high to low (18, 17, 16, 15, 11, 10, 9, 8,
					// 7), so a match lifts step above every check still to come.
					if (step == 18) {
                        if (target == handleft)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 19;
                            jiantou5.SetActive(false);
                        }
                    }
					if (step == 17) {
                        if (target == handleft)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 18;
                        }
                    }
					if (step == 16) {
                        if (target == handleft)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 17;
                        }
                    }
					if (step == 15) {
                        if (target == handleft)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 16;
                        }
                    }
					// Step 11 ends handleft's first leftward leg and brings back jiantou1 for
					// steps 12 and 13.
					if (step == 11) {
                        if (target == handleft)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 12;
                            jiantou5.SetActive(false);
                            jiantou1.SetActive(true);
                        }
                    }
					if (step == 10) {
                        if (target == handleft)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 11;
                        }
                    }
					// Steps 7 to 9 need handright; step 9 switches to jiantou5 for handleft's
					// steps 10 and 11.
					if (step == 9) {
                        if (target == handright)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 10;
                            jiantou4.SetActive(false);
                            jiantou5.SetActive(true);
                        }
                    }
					if (step == 8) {
                        if (target == handright)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 9;
                        }
                    }
					if (step == 7) {
                        if (target == handright)
                        {
                            target.SendMessage("Left");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 8;
                        }
                    }

					// Every leftward swipe is spent here, matched or not, so a wrong one must be
					// redone with a new press.
					first = Vector3.zero;
					second = Vector3.zero;
				}
			} 

			//V
			if (Mathf.Abs (second.x - first.x) < Mathf.Abs (second.y - first.y)) {
				if (second.y - first.y >= 50) {
					// These checks run in ascending order, yet one swipe can't clear both. Step 5
					// needs handleft and step 6 needs handright, and target holds only one of
					// them.
					if (step == 5) {
                        if (target == handleft)
                        {
                            target.SendMessage("Up");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            step = 6;

                            jiantou2.SetActive(false);
                            jiantou3.SetActive(true);
                        }
                    }
					// This match leaves first and second set. They are tested again each frame,
					// but no upward case exists for step 7, so nothing happens until the next
					// press.
					if (step == 6) {
                        if (target == handright)
                        {
                            target.SendMessage("Up");
                            jiantou3.SetActive(false);
                            jiantou4.SetActive(true);
                            step = 7;
                        }
					}
				} else if (first.y - second.y >= 50) {
					// Step 14 is the only downward move; it swaps jiantou6 for jiantou5 before the
					// last leftward leg.
					if (step == 14) {
                        if (target == handleft)
                        {
                            target.SendMessage("Down");
                            first = Vector3.zero;
                            second = Vector3.zero;
                            jiantou6.SetActive(false);
                            jiantou5.SetActive(true);
                            step = 15;
                        }
                    }
					first = Vector3.zero;
					second = Vector3.zero;

				}
			}
		}
	}
}
