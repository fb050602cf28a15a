/*
 * Runs a scripted ending scene. Taps on each half of the screen become direction messages for the
 * left or right hand. Each time the tracked TileMapPosition enters one of six cells (row 3,
 * columns 9 to 14), a guide prefab spawns and touch is locked briefly. Once all six guides are
 * gone and the position is at the last cell, sprites fade and the right character walks in, ending
 * with shengli and the camera animation. If the GameController reaches End after play has begun,
 * the black sprite fades out and the scene reloads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameEndTouchLogic : MonoBehaviour
{

	public SpriteRenderer blackSprite;

	public GameObject lefthand;
	public GameObject righthand;
	public GameObject leftbutton;
	public GameObject rightbutton;

	private Vector3 touchPos = Vector3.zero;
	float xPos, xscal;
	float yscal, yPos;
	GameObject go;
	GameObject go2;

	public TileMapPosition tmp;
	List<Vector2> rightSteps;

	GameObject yindaoObj;
	int currentRow, currentCollom;

	bool canTouch;

	public GameObject shengli;

	public Animator cameraDonghua;

	bool leftPlayerWalkEnd;
	bool isRightStartWalk;
	public float rightMoveSpeed = 5;

	public GameObject siwang;

	bool isGameOver;

	public tk2dSprite[] handSprite;

	public tk2dSprite[] nanSprites;

	public float beginApla;

	public tk2dSpriteAnimator nanzhujueAnimator;

	public GameObject zhujue;

	public GameObject zhujueRight;

	public GameObject baowen;

	public ParticleSystem zhuangjiParticle;
	public ParticleSystem jiechuParticle;

	public OtherMove otherMove;

	int otherMoveStep = 0;

	public List<GameObject> yindao;

	int removeIndex = 0;

	public EndController endContr;

	// Use this for initialization
	void Start()
	{

		// Screen centre in pixels; taps at or left of xPos drive the left hand.
		xPos = Screen.width / 2;
		yPos = Screen.height / 2;

		// Pixels per world unit on a 1136x640 reference at 100 pixels per unit; a 1920-pixel-wide
		// screen gives about 169.
		xscal = Screen.width / 1136f * 100;
		yscal = Screen.height / 640f * 100;

		currentRow = tmp.row;

		currentCollom = tmp.col;

		otherMoveStep = 0;

		rightSteps = new List<Vector2>();

		// Six cells stored as (row, column): (3,9) to (3,14).
		for (int i = 9; i <= 14; i++)
		{
			rightSteps.Add(new Vector2(3, i));
		}

		canTouch = true;

		// About 0.39.
		beginApla = 100f / 255f;

		leftPlayerWalkEnd = false;

		isGameOver = false;

		isRightStartWalk = false;

		removeIndex = 0;
    }


	void dealMoveChange()
	{
		// Built as (row, column) to match rightSteps. Each cell fires only once because it is
		// removed, and any other cell returns without effect.
		Vector2 cell = new Vector2(currentRow, currentCollom);



		if (!rightSteps.Contains(cell))
		{
			return;
		}

		canTouch = false;

		rightSteps.Remove(cell);

		// Column 9 maps to yindao[0] and column 14 to yindao[5], so the list needs six entries.
		int yindaoObjIndex = (int)cell.y - 9;

		GameObject yindaoPrefebItem = yindao[yindaoObjIndex];

		GameObject yindaoObjItem=(GameObject)Instantiate(yindaoPrefebItem, zhujue.transform.position, Quaternion.identity);

		// After 1 s touch returns (except at the last cell), after 2 s the impact particle plays,
		// and after 3 s the guide is destroyed.
		StartCoroutine(resetYindao());
		StartCoroutine(zhuangjiYindao());
		StartCoroutine (removeYindao (yindaoObjItem));


	}

	IEnumerator removeYindao(GameObject yindaoObjItem)
	{
		yield return new WaitForSeconds(3);
		Destroy(yindaoObjItem);
		removeIndex++;
		// removeIndex counts destroyed guides. The ending starts only after all six are gone and
		// the position is at row 3, column 14, and leftPlayerWalkEnd keeps it from starting twice.
		if(currentRow==3 && currentCollom == 14 && !leftPlayerWalkEnd && removeIndex >=6)
		{
			leftPlayerWalkEnd = true;
			siwang.SetActive(true);
			jiechuParticle.gameObject.SetActive(true);
			jiechuParticle.Play();
			baowen.SetActive(false);
		}
	}

	IEnumerator resetYindao()
	{
		yield return new WaitForSeconds(1);

        if(currentRow==3 && currentCollom == 14)
		{

		}
		else
		{
			canTouch = true;
		}

	}

	IEnumerator zhuangjiYindao()
	{
		yield return new WaitForSeconds(2);
		zhuangjiParticle.gameObject.SetActive(true);
		zhuangjiParticle.Play();
	}


	IEnumerator startRightRole()
	{
		yield return new WaitForSeconds(3);
		StartCoroutine(rightRoleWalkToNear());
	}

	/// <summary>
	/// Moves otherMove left once per second, three times in all, then shows shengli and starts
	/// gameOver.
	/// </summary>
	IEnumerator rightRoleWalkToNear()
	{

		yield return new WaitForSeconds(1);

		otherMoveStep++;
		otherMove.Move(Direction.Left);
		if (otherMoveStep < 3)
		{
			
			StartCoroutine(rightRoleWalkToNear());
		}
		else if (otherMoveStep == 3)
		{
			shengli.SetActive(true);
			StartCoroutine(gameOver());
		}

	}

	IEnumerator gameOver()
	{
		
		yield return new WaitForSeconds(5);
		// Enables the camera animator 5 s after victory.
		cameraDonghua.enabled = true;
	}

	float sceneTime = 0;

	bool isFailed = false;
	bool isStart = false;

	void Update()
    {

		sceneTime += Time.deltaTime;

		// Alpha falls by 0.0018 each frame, so a full fade from 1 takes about 556 frames; the
		// scene reloads once it drops below 0.
		if (isFailed)
		{
			float alpha = blackSprite.color.a;
			alpha -= 0.0018f;
			if (alpha < 0)
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
			blackSprite.color = new Color(255, 255, 255, alpha);
			return;
		}

		if (GameController.instance.gameState == GameState.End)
		{
			if (go!=null)
			{
				go.SetActive(false);
				go2.SetActive(false);
			}

			// isStart records at least one frame outside End, so an End state before play only
			// idles, while End after play starts the failure fade.
			if (isStart)
			{
				isFailed = true;

			}

			return;

		}

		isStart = true;
		// Releasing the touch hides the highlights lit by the last tap.
		if (Input.GetMouseButtonUp(0) && go != null)
		{
			go.SetActive(false);
			go2.SetActive(false);
		}

		if (isGameOver)
		{
			return;
		}

		// Hand sprites lose 0.01 alpha per frame and are clamped at 0.
		if (leftPlayerWalkEnd || isRightStartWalk)
		{
			for (int i = 0; i < handSprite.Length; i++)
			{
				tk2dSprite tempSprite = handSprite[i];
				float alpha = tempSprite.color.a;
				alpha -= 0.01f;
				if (alpha < 0)
				{
					alpha = 0;
				}
				tempSprite.color = new Color(tempSprite.color.r, tempSprite.color.g, tempSprite.color.b, alpha);
			}


		}

        if (isRightStartWalk)
		{
			// Moves rightMoveSpeed local units left every frame until x drops below 1.77, then
			// stops through isGameOver.
			Vector3 nowPos = new Vector3(zhujueRight.transform.localPosition.x - rightMoveSpeed, zhujueRight.transform.localPosition.y, zhujueRight.transform.localPosition.z);
			zhujueRight.transform.localPosition = nowPos;

			if (nowPos.x < 1.77f)
			{
				isGameOver = true;
				shengli.SetActive(true);
				StartCoroutine(gameOver());
			}


			return;

		}

		if (leftPlayerWalkEnd)
		{
			float endApla= 0;

			// Each sprite gains 0.001 alpha per frame. endApla holds the last sprite's value: at
			// 0.8 the animator starts, and at 0.95 the right walk begins.
			for (int i = 0; i < nanSprites.Length; i++)
			{
				tk2dSprite tempSprite = nanSprites[i];
				tempSprite.color = new Color(tempSprite.color.r, tempSprite.color.g, tempSprite.color.b, tempSprite.color.a+0.001f);
				endApla = tempSprite.color.a;

			}
			if (endApla >= 0.8f)
			{
				nanzhujueAnimator.enabled = true;

			}

			if (endApla >= 0.95f)
			{
				leftPlayerWalkEnd = false;
				isRightStartWalk = true;
			}

			return;
		}

		if (canTouch)
		{
			// Polls tmp only while touch is allowed, so a move made during the lock is handled
			// once touch returns.
			if (currentRow != tmp.row || currentCollom != tmp.col)
			{
				currentRow = tmp.row;
				currentCollom = tmp.col;

				Debug.Log("currentRow = "+ currentRow);
				Debug.Log("currentCollom = " + currentCollom);
				dealMoveChange();
			}
		}


        // The tap's offset from the button's scaled position picks the direction: the larger axis
        // decides horizontal or vertical, and its sign decides which way. An offset of (50, -20)
        // gives Right. Under each button, children 0 and 1 each hold highlights ordered Left,
        // Right, Up, Down.
        if (Input.GetMouseButtonDown(0) && canTouch)
        {
            touchPos = Input.mousePosition;
            if (touchPos.x <= xPos)
            {
                float offsetX = touchPos.x - xPos - leftbutton.transform.localPosition.x * xscal;
                float offsetY = touchPos.y - yPos - leftbutton.transform.position.y * yscal;

                if (Mathf.Abs(offsetX) > Mathf.Abs(offsetY))
                {
                    if (offsetX > 0)
                    {
                        lefthand.SendMessage("Right");
                        go = leftbutton.transform.GetChild(0).GetChild(1).gameObject;
                        go.SetActive(true);

                        go2 = leftbutton.transform.GetChild(1).GetChild(1).gameObject;
                        go2.SetActive(true);
                    }
                    else
                    {
                        lefthand.SendMessage("Left");
                        go = leftbutton.transform.GetChild(0).GetChild(0).gameObject;
                        go.SetActive(true);

                        go2 = leftbutton.transform.GetChild(1).GetChild(0).gameObject;
                        go2.SetActive(true);
                    }



                }
                else
                {
                    if (offsetY > 0)
                    {
                        lefthand.SendMessage("Up");
                        go = leftbutton.transform.GetChild(0).GetChild(2).gameObject;
                        go.SetActive(true);

                        go2 = leftbutton.transform.GetChild(1).GetChild(2).gameObject;
                        go2.SetActive(true);
                    }
                    else
                    {
                        lefthand.SendMessage("Down");
                        go = leftbutton.transform.GetChild(0).GetChild(3).gameObject;
                        go.SetActive(true);

                        go2 = leftbutton.transform.GetChild(1).GetChild(3).gameObject;
                        go2.SetActive(true);
                    }

                }
            }
            else
            {



                // Same mapping for the right half of the screen and the right hand.
                float offsetX = touchPos.x - xPos - rightbutton.transform.localPosition.x * xscal;
                float offsetY = touchPos.y - yPos - rightbutton.transform.position.y * yscal;

                if (Mathf.Abs(offsetX) > Mathf.Abs(offsetY))
                {
                    if (offsetX > 0)
                    {
                        righthand.SendMessage("Right");
                        go = rightbutton.transform.GetChild(0).GetChild(1).gameObject;
                        go.SetActive(true);

                        go2 = rightbutton.transform.GetChild(1).GetChild(1).gameObject;
                        go2.SetActive(true);
                    }
                    else
                    {
                        righthand.SendMessage("Left");
                        go = rightbutton.transform.GetChild(0).GetChild(0).gameObject;
                        go.SetActive(true);


                        go2 = rightbutton.transform.GetChild(1).GetChild(0).gameObject;
                        go2.SetActive(true);
                    }

                }
                else
                {
                    if (offsetY > 0)
                    {
                        righthand.SendMessage("Up");
                        go = rightbutton.transform.GetChild(0).GetChild(2).gameObject;
                        go.SetActive(true);


                        go2 = rightbutton.transform.GetChild(1).GetChild(2).gameObject;
                        go2.SetActive(true);
                    }
                    else
                    {
                        righthand.SendMessage("Down");
                        go = rightbutton.transform.GetChild(0).GetChild(3).gameObject;
                        go.SetActive(true);

                        go2 = rightbutton.transform.GetChild(1).GetChild(3).gameObject;
                        go2.SetActive(true);
                    }

                }

            }
        }
    }
}
