/*
 * Runs a scripted swipe tutorial for two hands. Each mouse release becomes a hand and a direction.
 * The hand comes from the screen half of the press, and the direction is measured from that hand's
 * guide object. Only the swipe the current step expects is sent to the hand, and only that swipe
 * advances step. A successful step sets isTintLeft and tintDirect for the next hint, then calls
 * changeDirectDisplay, which hides all hints and restarts the pulse that updateEffectAplah drives
 * every frame. While the game state is End, or GameController.stopbgm is set, Update only runs a
 * fade of the black overlay and ignores input.
 */
using UnityEngine;

public class Tech2Logic : MonoBehaviour
{
    /// <summary>
    /// The order of the first four members matters: updateEffectAplah casts tintDirect to int and
    /// uses it as a child index, so Left, Right, Up and Down select children 0 to 3 of each hint
    /// group. MoveDirectNone is never given to tintDirect; it is only the start value of a swipe
    /// before it is classified.
    /// </summary>
    public enum MoveDirect
    {
        MoveDirectLeft,
        MoveDirectRight,
        MoveDirectUp,
        MoveDirectDown,
        MoveDirectNone
    }

    public GameObject lefthandDirect;
    public GameObject righthandDirect;
    public GameObject lefthandEffect;
    public GameObject righthandEffect;

    public SpriteRenderer black;
    //鼠标按下的点
    private Vector3 first;
    //松开的点
    private Vector3 second;
    public GameObject handleft;
    public GameObject handright;

    public GameObject lefthandFanwei;
    public GameObject righthandFanwei;

    public Camera uiCamera;

    private GameObject target;
    private float waittime;

    /// <summary>
    /// Which hand the hint is shown on; together with tintDirect and step it describes what the
    /// player must do next.
    /// </summary>
    private bool isTintLeft;
    /// <summary>
    /// Pulse state of the current hint: tintApl runs between 0 and 255 in steps of 10, and
    /// changeAplSign, 1 or -1, gives the direction it travels.
    /// </summary>
    private int changeAplSign = 0;
    private MoveDirect tintDirect;
    private float tintApl = 0;

    public GameObject home;

    private bool hasUseLog;
    /// <summary>
    /// Both stay 0 until the first release, after which exactly one becomes 1; they only serve to
    /// log the first hand used.
    /// </summary>
    private int leftHandClickTimes;
    private int rightHandClickTimes;
    /// <summary>
    /// Tutorial progress; each value from 1 to 18 accepts exactly one swipe in Update.
    /// </summary>
    private int step = 1;
    /// <summary>
    /// Overlay alpha from 0 to 1, starting opaque: it fades down while the state is End and back up
    /// after a stop.
    /// </summary>
    float colorchange = 1;

    // Use this for initialization
    void Start()
    {
        // A saved key built from the user id and "pushGameTeaching2" makes the home object
        // visible; without it, home keeps its scene state.
        if (PlayerPrefs.HasKey(Globel.getUserId() + "pushGameTeaching2"))
        {
            home.SetActive(true);
        }

        // The first hint is left hand, Right, which is what step 1 accepts.
        isTintLeft = true;
        tintDirect = MoveDirect.MoveDirectRight;

        lefthandDirect.transform.localScale = new Vector3(1.4f, 1.4f, 1);
        righthandDirect.transform.localScale = new Vector3(1.4f, 1.4f, 1);
        lefthandEffect.transform.localScale = new Vector3(1.4f, 1.4f, 1);
        righthandEffect.transform.localScale = new Vector3(1.4f, 1.4f, 1);

        // Hides every hint and shows the first one at alpha 0; later calls of updateEffectAplah
        // fade it in.
        changeDirectDisplay();

        Globel.logAction("tech2");

        tk2dSprite sprite = GameObject.Find("tint").GetComponent<tk2dSprite>();
        // The sprite name is looked up through the localization table, so the image follows the
        // language; objects named tint and direct must exist in the scene, since Find result is
        // used without a check.
        sprite.SetSprite(sprite.Collection, Globel.getLocalizableString("xinshou_tint2"));


        sprite = GameObject.Find("direct").GetComponent<tk2dSprite>();
        sprite.SetSprite(sprite.Collection, Globel.getLocalizableString("xinshou_direct"));
    }

    /// <summary>
    /// Resets the hint display after the hand or direction changes. It switches the effect and
    /// range groups to the active hand and turns off all four direction children under both hands
    /// so the previous hint does not linger. It then restarts the pulse at alpha 0, rising, and
    /// calls updateEffectAplah to turn the one current child back on. Each effect object must hold
    /// four direction sprites under its first child, and each range object must hold four directly,
    /// in enum order.
    /// </summary>
    private void changeDirectDisplay()
    {
        lefthandEffect.SetActive(isTintLeft);
        righthandEffect.SetActive(!isTintLeft);

        lefthandFanwei.SetActive(isTintLeft);
        righthandFanwei.SetActive(!isTintLeft);

        //close all direct

        GameObject effectHand = lefthandEffect;
        for (int i = 0; i < 4; i++)
        {
            GameObject obj = effectHand.transform.GetChild(0).GetChild(i).gameObject;
            obj.SetActive(false);
            obj = lefthandFanwei.transform.GetChild(i).gameObject;
            obj.SetActive(false);
        }

        effectHand = righthandEffect;
        for (int i = 0; i < 4; i++)
        {
            GameObject obj = effectHand.transform.GetChild(0).GetChild(i).gameObject;
            obj.SetActive(false);
            obj = righthandFanwei.transform.GetChild(i).gameObject;
            obj.SetActive(false);
        }
        tintApl = 0;
        changeAplSign = 1;
        updateEffectAplah();
    }

    /// <summary>
    /// Shows the tintDirect hint on the active hand, both effect and range, with alpha tintApl/255,
    /// then moves tintApl by 10 for the next frame. At the ends it clamps and reverses. From 250 it
    /// goes to 260, is clamped to 255, and turns down. From 5 it goes to -5, is clamped to 0, and
    /// turns up. One full pulse takes about 52 calls, so its speed follows the frame rate.
    /// </summary>
    private void updateEffectAplah()
    {
        GameObject effectHand = isTintLeft ? lefthandEffect : righthandEffect;
        int index = (int)tintDirect;
        GameObject obj = effectHand.transform.GetChild(0).GetChild(index).gameObject;
        obj.SetActive(true);
        tk2dSprite sr = obj.GetComponent<tk2dSprite>();
        sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, tintApl / 255);

        effectHand = isTintLeft ? lefthandFanwei : righthandFanwei;
        obj = effectHand.transform.GetChild(index).gameObject;
        obj.SetActive(true);
        sr = obj.GetComponent<tk2dSprite>();
        sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, tintApl / 255);

        tintApl += 10 * changeAplSign;
        if (tintApl > 255)
        {
            tintApl = 255;
            changeAplSign = -1;
        }
        else if (tintApl < 0)
        {
            tintApl = 0;
            changeAplSign = 1;
        }
    }
    void Update()
    {
        // Fade at the start of play: alpha drops by Globel.colorChangeSpeed each frame until it is
        // at or below zero, then it is pinned to 0 and the state moves to Start, which ends this
        // branch.
        if (GameController.instance.gameState == GameState.End)
        {//渐变
            if (colorchange > 0)
            {
                colorchange -= Globel.colorChangeSpeed;
            }
            else
            {
                colorchange = 0;

                GameController.instance.gameState = GameState.Start;
            }
            black.color = new Color(255, 255, 255, colorchange);

            return;
        }

        if (GameController.stopbgm)
        {
            if (!hasUseLog)
            {

                hasUseLog = true;
            }
            // Hides both hands' hints and ranges, and only runs while lefthandEffect is set.
            if (lefthandEffect != null)
            {
                lefthandEffect.SetActive(false);
                righthandEffect.SetActive(false);

                lefthandFanwei.SetActive(false);
                righthandFanwei.SetActive(false);
            }

            // Waits four seconds of frame time, then fades the overlay alpha back up to 1, where
            // it stays.
            if (waittime < 4)
            {
                waittime += Time.deltaTime;
            }
            else
            {
                if (colorchange < 1)
                {
                    colorchange += Globel.colorChangeSpeed;
                }
                else
                {
                    colorchange = 1;
                }
                black.color = new Color(255, 255, 255, colorchange);
            }
            return;
        }

        // Runs once per frame in normal play, so the pulse advances once per frame.
        updateEffectAplah();

        if (Input.GetMouseButtonDown(0))//第一步 鼠标按下处理
        {
            // Clears the release point of the previous swipe. target is fixed here and receives
            // the message on release. With a width of 1080 the split is 540, so a press at x 540
            // still counts as the left hand.
            second = Vector3.zero;
            first = Input.mousePosition;//记录鼠标按下的位置
            if (first.x <= Screen.width / 2)
            {
                target = handleft;
            }
            else
            {
                target = handright;
            }
        }
        if (Input.GetMouseButtonUp(0))//第一步 鼠标抬起处理
        {
            second = Input.mousePosition;//记录鼠标抬起的位置
            float mousepos_x = Input.mousePosition.x;//记录鼠标抬起点横轴位置
            float mousepos_y = Input.mousePosition.y;//记录鼠标抬起点纵轴位置
            // The hand rule uses the press point, as target was picked from it.
            bool isLeftHand = first.x <= Screen.width / 2; // 是否是操作左手
            MoveDirect userSwipeDirect = MoveDirect.MoveDirectNone; // 用户滑动方向
            // The swipe direction is measured from this guide object to the release point, not
            // from the press point.
            GameObject move = isLeftHand ? lefthandDirect : righthandDirect; //  找到判断坐标的引导物，左手或者右手

            // The guide's world position is projected through uiCamera so it can be compared with
            // mouse coordinates in pixels.
            Vector3 screenPosition = uiCamera.WorldToScreenPoint(move.transform.position);

            //计算引导物和鼠标抬起点的差值
            float guidepos_x = screenPosition.x;
            float guidepos_y = screenPosition.y;
            // Whichever distance is larger decides the axis. With the guide at (300, 400) and the
            // release at (380, 420), cha_x is 80 and cha_y is 20, so the swipe is Right. A tie
            // goes to the vertical axis, and a release exactly level with the guide counts as Up.
            float cha_x = Mathf.Abs(mousepos_x - guidepos_x);
            float cha_y = Mathf.Abs(mousepos_y - guidepos_y);

            // Only the first release in the scene is logged, because after it one counter is 1 and
            // this test stays false.
            if (leftHandClickTimes == 0 && rightHandClickTimes == 0)
            {
                if (isLeftHand)
                {
                    leftHandClickTimes = 1;

                    Globel.logAction("FirstClickLeftHand_" + Application.loadedLevelName);
                }
                else
                {
                    rightHandClickTimes = 1;

                    Globel.logAction("FirstClickRightHand_" + Application.loadedLevelName);
                }
            }

            //判断滑动方式
            if (cha_x > cha_y)
            {
                if (mousepos_x - guidepos_x > 0)
                {
                    userSwipeDirect = MoveDirect.MoveDirectRight;
                }
                else
                {
                    userSwipeDirect = MoveDirect.MoveDirectLeft;
                }
            }
            else
            {
                if (mousepos_y - guidepos_y < 0)
                {
                    userSwipeDirect = MoveDirect.MoveDirectDown;
                }
                else
                {
                    userSwipeDirect = MoveDirect.MoveDirectUp;
                }
            }

            // Each step accepts one hand and one direction. A wrong swipe leaves step unchanged.
            // The hint set on success is the rule of the next case. The order is left Right x4,
            // left Up, right Up, right Left x3, left Left x2, left Right x2, left Down, left Left
            // x4.
            switch (step)
            {
                // target was chosen by the same screen-half rule as isLeftHand, so the message
                // always goes to the hand being checked.
                case 1:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectRight)
                    {
                        // The hand object receives the direction as a method name through
                        // SendMessage.
                        target.SendMessage("Right");
                        step = 2;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectRight;
                        changeDirectDisplay();
                    }
                    break;
                case 2:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectRight)
                    {
                        step = 3;
                        target.SendMessage("Right");
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectRight;
                        changeDirectDisplay();
                    }
                    break;
                case 3:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectRight)
                    {
                        step = 4;
                        target.SendMessage("Right");
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectRight;
                        changeDirectDisplay();
                    }
                    break;
                case 4:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectRight)
                    {
                        target.SendMessage("Right");
                        step = 5;
                        isTintLeft = true;
                        // Step 4 switches the next hint to Up, still on the left hand.
                        tintDirect = MoveDirect.MoveDirectUp;
                        changeDirectDisplay();
                    }
                    break;
                case 5:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectUp)
                    {
                        target.SendMessage("Up");
                        step = 6;
                        // The hint moves to the right hand here, as step 6 expects a right-hand
                        // Up.
                        isTintLeft = false;
                        tintDirect = MoveDirect.MoveDirectUp;
                        changeDirectDisplay();
                    }
                    break;
                case 6:
                    if (!isLeftHand && userSwipeDirect == MoveDirect.MoveDirectUp)
                    {
                        target.SendMessage("Up");
                        step = 7;
                        isTintLeft = false;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 7:
                    if (!isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 8;
                        isTintLeft = false;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 8:
                    if (!isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 9;
                        isTintLeft = false;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 9:
                    if (!isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 10;
                        // The hint returns to the left hand for step 10.
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 10:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 11;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 11:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 12;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectRight;
                        changeDirectDisplay();
                    }
                    break;
                case 12:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectRight)
                    {
                        target.SendMessage("Right");
                        step = 13;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectRight;
                        changeDirectDisplay();
                    }
                    break;
                case 13:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectRight)
                    {
                        target.SendMessage("Right");
                        step = 14;
                        isTintLeft = true;
                        // The next hint is Down, the only Down in the sequence.
                        tintDirect = MoveDirect.MoveDirectDown;
                        changeDirectDisplay();
                    }
                    break;
                case 14:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectDown)
                    {
                        target.SendMessage("Down");
                        step = 15;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 15:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 16;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 16:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 17;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 17:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        step = 18;
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
                case 18:
                    if (isLeftHand && userSwipeDirect == MoveDirect.MoveDirectLeft)
                    {
                        target.SendMessage("Left");
                        // After step 18 the step is 19, which no case handles.
                        step = 19;
                        // changeDirectDisplay still restarts the pulse, so the last hint, left
                        // Left, keeps pulsing.
                        isTintLeft = true;
                        tintDirect = MoveDirect.MoveDirectLeft;
                        changeDirectDisplay();
                    }
                    break;
            }
        }
    }
}
