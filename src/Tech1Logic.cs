/*
 * Guides the player along a fixed route, lighting and pulsing one direction child on the expected
 * hand. Update pauses while chapter shows, runs the End-state fade, fades directMask after a
 * press, and stops reading input at the goal cell. Otherwise it turns each release into a
 * direction measured from that hand's guide. A switch on step then accepts only the expected hand
 * and direction, sends the message, and calls changeDirectDisplay with the next hint.
 * changeDirectDisplay clears both hands, and updateEffectAplah lights the chosen child.
 */
using UnityEngine;

/// <summary>
/// Guided tutorial: a pulsing effect and range marker on one hand show the next swipe, and step
/// tracks progress.
/// </summary>
public class Tech1Logic : MonoBehaviour {

	public GameObject lefthandDirect;
	public GameObject righthandDirect;
	public GameObject lefthandEffect;
	public GameObject righthandEffect;
	public GameObject lefthandFanwei;
	public GameObject righthandFanwei;

	public GameObject uiObject;
	public GameObject chapter;
	public SpriteRenderer black;

	private Vector3 first;
	 private Vector3 second;
	int step = 1;
	public GameObject handleft;
	public GameObject handright;
	public GameObject directMask;
	public Camera uiCamera;
	private float colorchange = 1;
	private float maskColorApl = 1;
	private GameObject target;
	private float waittime;
	/// <summary>
	/// Which hand carries the hint; the other hand's effect and fanwei objects are hidden.
	/// </summary>
	private bool isTintLeft;
	/// <summary>
	/// Either +1 or -1, giving whether tintApl rises or falls on the next call.
	/// </summary>
	private int changeAplSign;
	/// <summary>
	/// The first four values are used as child indexes. The children of each effect's first child,
	/// and of each fanwei object, must be in this order: left, right, up, down.
	/// </summary>
	public enum MoveDirect
	{
		MoveDirectLeft = 0,	
		MoveDirectRight,
		MoveDirectUp,
		MoveDirectDown,
		MoveDirectNone,
	}


	private MoveDirect tintDirect;
	void Start () {
		if (Globel.now < 3) {
			uiObject.SetActive (false);
		}

		tk2dSprite sprite;
		sprite = GameObject.Find ("tint").GetComponent<tk2dSprite> ();
		sprite.SetSprite(sprite.Collection, Globel.getLocalizableString("xinshou_tint"));

		sprite = GameObject.Find ("direct").GetComponent<tk2dSprite> ();
		sprite.SetSprite(sprite.Collection, Globel.getLocalizableString("xinshou_direct"));

		isTintLeft = true;
		tintDirect = MoveDirect.MoveDirectUp;
		lefthandDirect.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
		righthandDirect.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
		lefthandEffect.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
		righthandEffect.transform.localScale = new Vector3 (1.4f, 1.4f, 1);

		// This first call shows handleft's Up hint, with its pulse starting at alpha 0.
		changeDirectDisplay ();

		Globel.logAction("tech1");
	}

	void BackHome(){
	}

	/// <summary>
	/// Hides all four direction children on both hands and shows only the hinted hand's effect and
	/// fanwei objects. It restarts the pulse at 0, rising, and leaves updateEffectAplah to
	/// re-enable the one child for tintDirect.
	/// </summary>
	void changeDirectDisplay(){
		lefthandEffect.SetActive (isTintLeft);
		righthandEffect.SetActive (!isTintLeft);

		lefthandFanwei.SetActive (isTintLeft);
		righthandFanwei.SetActive (!isTintLeft);

		GameObject tempLefthandEffect = lefthandEffect;
		for(int i=0 ; i<4; i ++){
			GameObject o = tempLefthandEffect.transform.GetChild (0).GetChild (i).gameObject;
			o.SetActive (false);
			o = lefthandFanwei.transform.GetChild (i).gameObject;
			o.SetActive (false);
		}

		GameObject tempRighthandEffect = righthandEffect;
		for(int i=0 ; i<4; i ++){
			GameObject o = tempRighthandEffect.transform.GetChild (0).GetChild (i).gameObject;
			o.SetActive (false);
			o = righthandFanwei.transform.GetChild (i).gameObject;
			o.SetActive (false);
		}

		tintApl = 0.0f;
		changeAplSign = 1;

		updateEffectAplah ();

	}

	/// <summary>
	/// Pulse alpha on a 0 to 255 scale, divided by 255 when it is written.
	/// </summary>
	private float tintApl;
	private bool hasUseLog = false;
	/// <summary>
	/// Called each frame from Update and after each hint change. It writes tintApl, then steps it
	/// by 10 and bounces at the ends. After 250 is written, 260 clamps to 255 and the sign flips,
	/// so 255, 245 and on down to 5 follow. Then -5 clamps to 0 and the pulse rises again, so one
	/// full pulse takes 52 calls.
	/// </summary>
	private void updateEffectAplah(){
		GameObject tempEffect = isTintLeft == true ? lefthandEffect : righthandEffect;
		int tintDirect_int = (int)tintDirect;
		GameObject tempTintDirec = tempEffect.transform.GetChild (0).GetChild (tintDirect_int).gameObject;

		if (tempTintDirec != null) {
			tempTintDirec.SetActive (true);
			tk2dSprite sprite = tempTintDirec.GetComponent<tk2dSprite> ();
			sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, tintApl / 255.0f);
		}

		tempEffect = isTintLeft == true ? lefthandFanwei : righthandFanwei;
		tempTintDirec = tempEffect.transform.GetChild (tintDirect_int).gameObject;
		if (tempTintDirec != null) {
			tempTintDirec.SetActive (true);
			tk2dSprite sprite = tempTintDirec.GetComponent<tk2dSprite> ();
			sprite.color = new Color (sprite.color.r, sprite.color.g, sprite.color.b, tintApl / 255.0f);
		}

		tintApl += 10 * changeAplSign;

		if (tintApl > 255) {
			tintApl = 255;
			changeAplSign = -1;
		} else if (tintApl < 0)
		{
			tintApl = 0;
			changeAplSign = 1;
		}

	}

	/// <summary>
	/// Set by the first press while directMask shows; after that the mask fades each frame with no
	/// further input.
	/// </summary>
	private bool clickMask = false;

		
	// Update is called once per frame
	void Update () {
		// While chapter is shown the whole tutorial pauses, including the hint pulse.
		if (chapter != null && chapter.activeSelf) {
			return;
		}
		if (GameController.instance != null && GameController.instance.gameState == GameState.End) {
			if (colorchange > 0) {
				colorchange -= 0.01f;
			} else {
				colorchange = 0;
				GameController.instance.gameState = GameState.Start;
			}
			black.color = new Color (255, 255, 255, colorchange);
			return;
		} else if (GameController.stopbgm && hasUseLog == false) {
			hasUseLog = true;
		}

		// Every frame returns here while the mask is active, so the press that starts the fade is
		// never recorded as a swipe's start. From alpha 1, at 0.01 per frame, it drops below 0.1
		// after about 90 frames and is then deactivated.
		if (directMask.activeSelf) {
			if (Input.GetMouseButtonDown (0)) {
				clickMask = true;
			}
			if (clickMask) {
				maskColorApl = maskColorApl - 0.01f;
				if (maskColorApl < 0.1f) {
					directMask.SetActive (false);
				}

				tk2dSprite sprite = directMask.GetComponent<tk2dSprite> ();
				sprite.color = new Color (255.0f, 255.0f, 255.0f, maskColorApl);
			}

			return;
		}

		// Goal reached: all hints are hidden and no input is read while handright stays here.
		// After 4 seconds, black fades up by 0.01 per frame.
		if (handright != null && handright.GetComponent <TileMapPosition> ().col == 16 && handright.GetComponent <TileMapPosition> ().row == 7) {
			lefthandEffect.SetActive (false);
			righthandEffect.SetActive (false);

			lefthandFanwei.SetActive (false);
			righthandFanwei.SetActive (false);

			if (waittime < 4) {
				waittime += Time.deltaTime;
			} else if (waittime >= 4) {
				if (colorchange < 1) {
					colorchange += 0.01f;
				} else {
					colorchange = 1;
				}
				black.color = new Color (255, 255, 255, colorchange);
			} 
			return;
		}

		updateEffectAplah ();


		//Remember to reset the first and second point after use.
		if (Input.GetMouseButtonDown (0)) {
			second = Vector3.zero;
			first = Input.mousePosition;
			if (first.x <= Screen.width / 2) {
				target = handleft;
			} else 
			{
				target = handright;
			}


		}		if (Input.GetMouseButtonUp (0)) {
			// target stays null until a press has been recorded, so a release with no press before
			// it is dropped.
			if (target == null) {
				return;
			} else {
				second = Input.mousePosition;

				float x2 = Input.mousePosition.x;
				float y2 = Input.mousePosition.y;
				// The hand is judged by where the press landed, as target was.
				bool isLeftHand = first.x <= Screen.width / 2 ? true : false; // 左右手
				MoveDirect direct = MoveDirect.MoveDirectNone;  // 移动方向 (以左右手为单位)


				//真正的 第一个点击位置
				GameObject guide = isLeftHand ? lefthandDirect : righthandDirect;
				// Direction is measured from the hand's guide on screen, not from the press point,
				// and needs no minimum length. With the guide at (200, 300), a release at (260,
				// 320) gives offsets of 60 and 20, so the swipe reads as Right.
				Vector3 position = uiCamera.WorldToScreenPoint(guide.transform.position);
				float x1 = position.x;   // 单个按钮位置
				float y1 = position.y;

				float offsetX = Mathf.Abs (x2 - x1);
				float offsetY = Mathf.Abs (y2 - y1);

				//首次点击
				if (leftHandClickTimes == 0 && rightHandClickTimes == 0) {
					// The first release in the scene logs its hand; setting either counter to 1
					// blocks this branch afterwards.
					if (isLeftHand) {
						leftHandClickTimes = 1;
						Globel.logAction ("FirstClickLeftHand_" + Application.loadedLevelName);
					} else {
						rightHandClickTimes = 1;
						Globel.logAction ("FirstClickRightHand_" + Application.loadedLevelName);
					}
				}

				// Ties go to the vertical branch, and zero vertical change counts as Up, so a
				// release exactly on the guide reads as Up.
				if (offsetX > offsetY) 
				{
					if (x2 - x1 > 0) {
						direct = MoveDirect.MoveDirectRight;
					} else {
						direct = MoveDirect.MoveDirectLeft;
					}
				} else {
					if (y2 - y1 < 0) {
						direct = MoveDirect.MoveDirectDown;
					} else {
						direct = MoveDirect.MoveDirectUp;
					}
				}

				// Order: 1-2 left Up, 3-6 left Right, 7-8 right Up, 9-13 right Left. Each case
				// sets the next hint. Step 13 keeps step at 13, so right-hand Left swipes still
				// work until the goal check ends the level.
				switch (step) {
				case 1:
					// A release with the wrong hand or direction leaves step and the hint
					// unchanged and sends nothing.
					if (isLeftHand && direct == MoveDirect.MoveDirectUp) {
						target.SendMessage ("Up");
						step = 2;

						isTintLeft = true;
						tintDirect = MoveDirect.MoveDirectUp;
						changeDirectDisplay ();
					}
					break;
				case 2:
					if (isLeftHand && direct == MoveDirect.MoveDirectUp) {
						target.SendMessage ("Up");
						step = 3;
						isTintLeft = true;
						tintDirect = MoveDirect.MoveDirectRight;
						changeDirectDisplay ();
					}
					break;
				case 3:
					if (isLeftHand && direct == MoveDirect.MoveDirectRight) {
						target.SendMessage ("Right");
						step = 4;
						isTintLeft = true;
						tintDirect = MoveDirect.MoveDirectRight;
						changeDirectDisplay ();
					}
					break;
				case 4:
					if (isLeftHand  && direct == MoveDirect.MoveDirectRight) {
						target.SendMessage ("Right");
						step = 5;
						isTintLeft = true;
						tintDirect = MoveDirect.MoveDirectRight;
						changeDirectDisplay ();
					}
					break;
				case 5:
					if (isLeftHand  && direct == MoveDirect.MoveDirectRight) {
						target.SendMessage ("Right");
						step = 6;
						isTintLeft = true;
						tintDirect = MoveDirect.MoveDirectRight;
						changeDirectDisplay ();
					}
					break;
				case 6:
					if (isLeftHand  && direct == MoveDirect.MoveDirectRight) {
						target.SendMessage ("Right");
						step = 7;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectUp;
						changeDirectDisplay ();
					}
					break;
				case 7:
					if ( isLeftHand == false && direct == MoveDirect.MoveDirectUp) {
						target.SendMessage ("Up");
						step = 8;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectUp;
						changeDirectDisplay ();
					}
					break;
				case 8:
					if (isLeftHand == false && direct == MoveDirect.MoveDirectUp) {
						target.SendMessage ("Up");
						step = 9;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectLeft;
						changeDirectDisplay ();
					}
					break;


				case 9:
					if (isLeftHand == false && direct == MoveDirect.MoveDirectLeft) {
						target.SendMessage ("Left");

						step = 10;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectLeft;
						changeDirectDisplay ();
					}
					break;
				case 10:
					if (isLeftHand == false && direct == MoveDirect.MoveDirectLeft) {
						target.SendMessage ("Left");

						step = 11;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectLeft;
						changeDirectDisplay ();
					}
					break;
				case 11:
					if (isLeftHand == false && direct == MoveDirect.MoveDirectLeft) {
						target.SendMessage ("Left");
						step = 12;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectLeft;
						changeDirectDisplay ();
					}
					break;
				case 12:
					if (isLeftHand == false && direct == MoveDirect.MoveDirectLeft) {
						target.SendMessage ("Left");
						step = 13;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectLeft;
						changeDirectDisplay ();
					}
					break;
				case 13:
					if (isLeftHand == false && direct == MoveDirect.MoveDirectLeft) {
						target.SendMessage ("Left");
						step = 13;
						isTintLeft = false;
						tintDirect = MoveDirect.MoveDirectLeft;
						changeDirectDisplay ();
					}
					break;
				}
			}



		}

	}


	private int leftHandClickTimes = 0;
	private int rightHandClickTimes = 0;
}
