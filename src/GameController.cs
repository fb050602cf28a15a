/*
 * Loads a tile collision grid from a JSON map, answers whether tile cells are occupied, and
 * decides when a level fails or is won, then runs the end-of-level coroutines, saves progress and
 * changes scenes. Awake sets the static instance and fills datas before any query. Coin combines
 * the grid, the target list, the hands and each hand's MoveController. GameWinOrOver calls Coin on
 * the cells below the two taoxin positions to decide victory. gameState starts at End and is set
 * to End again on every outcome, and the button handlers ReStart, BackHome and BackHomeUI act only
 * in that state.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so only the most recently woken controller is reachable; GameEndTouchLogic
    /// reads gameState through it.
    /// </summary>
    public static GameController instance = null;

    GameObject camera;

    /// <summary>
    /// Found by name in Start, so the scene needs an object named "black"; Update ramps its alpha
    /// during the back-home fade.
    /// </summary>
    SpriteRenderer black;
    public tk2dTileMap map;
    public GameObject[] hands;
    /// <summary>
    /// GameWinOrOver reads entries 0 and 1, so at least two are required.
    /// </summary>
    public TileMapPosition[] taoxin;
    public TileMapPosition[] targetGameObjects;
    public GameState gameState;
    public TextAsset mapJson;
    public AudioClip[] clips;
    AudioSource audios;
    public GameObject ef_taoxin;
    public GameObject techEndPos;
    /// <summary>
    /// Indexed [col,row] with 30 columns and 17 rows; any nonzero value marks a blocking tile for
    /// CoinZuDangCeng.
    /// </summary>
    public int[,] datas = new int[30, 17];
    string adurl = "http://ads.example/LoveServer/ad.php?device_id=" + Globel.device + "&suc_show=";
    void Awake()
    {
		instance = this;
        // Must run before any Coin query, and needs mapJson assigned in the inspector.
        ReadJson();
        audios = GetComponent<AudioSource>();

        stopbgm = false;

        // Failed and Victory drive this camera's CameraController.
        camera = GameObject.Find("tk2dCamera");
    }
    void Start()
    {
        // GameEndTouchLogic.Update returns early while the state is End.
        gameState = GameState.End;
        Resources.UnloadUnusedAssets();
        black = GameObject.Find("black").GetComponent<SpriteRenderer>();




    }
    void ReadJson()
    {
        // Takes the data array of the first layer, a flat list of tile values.
        JsonData json = JsonMapper.ToObject(mapJson.ToString());
        JsonData tiles = json["layers"][0]["data"];
        int m = 0;
        // The list fills rows from 15 down to 0, and each row from column 0 to 28, so entry m
        // lands at column m % 29 and row 15 - m / 29; entry 30, for example, goes to column 1, row
        // 14. Column 29 and row 16 are not written and keep the default 0.
        for (int i = 15; i >= 0; i--)
        {
            for (int j = 0; j < 29; j++)
            {
                datas[j, i] = int.Parse(tiles[m].ToString());
                m++;
            }
        }
    }

    #region 通过指定的编号找到对应的物体
    /// <summary>
    /// Linear search in which the first match wins; on an empty array target is null and the result
    /// is false.
    /// </summary>
    public bool GetTarget(int col, int row, out GameObject target)
    {
        // 遍历所有物体，如果有指定坐标的则赋值给 out参数
        if (targetGameObjects.Length > 0)
        {
            for (int i = 0; i < targetGameObjects.Length; i++)
            {
                if (targetGameObjects[i].col == col && targetGameObjects[i].row == row)
                {
                    target = targetGameObjects[i].gameObject;
                    return true;
                }
            }
        }
        // 如果未找到则返回false，且赋值 out参数为空
        target = null;
        return false;
    }
    /// <summary>
    /// The bounds test comes first, so a cell such as row -1 counts as free instead of throwing.
    /// </summary>
    bool CoinZuDangCeng(int col, int row)
    {
        if (col>=0&&col < 30 && row >= 0 && row < 17 && datas[col, row] != 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches a target of any type, unlike coinDici.
    /// </summary>
    bool CoinTarget(int col, int row)
    {
        for (int i = 0; i < targetGameObjects.Length; i++)
        {
            if (targetGameObjects[i].col == col && targetGameObjects[i].row == row)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Only targets whose targrtType is Dici count.
    /// </summary>
    public bool coinDici(int col,int row)
    {
        for (int i = 0; i < targetGameObjects.Length; i++)
        {
            if (targetGameObjects[i].targrtType==TargetType.Dici && targetGameObjects[i].col == col && targetGameObjects[i].row == row)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Every entry in hands needs a TileMapPosition component.
    /// </summary>
    bool CoinHands(int col, int row)
    {
        for (int i = 0; i < hands.Length; i++)
        {
            if (hands[i].GetComponent<TileMapPosition>().col == col && hands[i].GetComponent<TileMapPosition>().row == row)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Overload that returns the component itself, or null when no target sits on the cell.
    /// </summary>
    public TileMapPosition GetTarget(int col, int row)
    {
        for (int i = 0; i < targetGameObjects.Length; i++)
        {
            if (targetGameObjects[i].GetComponent<TileMapPosition>().col == col && targetGameObjects[i].GetComponent<TileMapPosition>().row == row)
            {
                return targetGameObjects[i];
            }
        }
        return null;
    }
    #endregion

    #region 实施逻辑判断
    // 返回true如果输入坐标有障碍物或手/拉绳
    public bool Coin(int col, int row)
    {

        // Short-circuits at the first check that reports the cell occupied. It needs at least two
        // hands, each carrying a MoveController.
        return hands[0].GetComponent<MoveController>().Coin(col, row) || hands[1].GetComponent<MoveController>().Coin(col, row) 
            || CoinTarget(col, row)|| CoinHands(col,row)|| CoinZuDangCeng(col,row);
    }
    #endregion
    public void PlayQipao()
    {
        if (Globel.openMusic)
        {
            // Plays only when Globel.openMusic is set.
            audios.PlayOneShot(clips[0]);
        }

    }

    #region 外部调用源
    //游戏结束！
	public void skipGame()
	{
		
        // Runs the same failure sequence as GameWinOrOver(true): stop the SoundController, play
        // clips[2], set End, start Failed and raise stopbgm.
        SoundController controller = Camera.main.GetComponent<SoundController>();
        if (controller != null)
        {
            controller.overGame();
        }

        if (Globel.openMusic)
        {
            audios.PlayOneShot(clips[2]);
        }
        gameState = GameState.End;
        StartCoroutine(Failed());
        stopbgm = true; 
	}
    /// <summary>
    /// Checks run in order: an explicit failure, then either taoxin below row 0 as a failure, then
    /// a win if both have an occupied cell directly below (row - 1) and are adjacent. In any other
    /// case nothing happens and play continues. Example: taoxin at (4,5) and (5,5) with blocks at
    /// (4,4) and (5,4) win, while (4,5) and (6,5) do not.
    /// </summary>
    public void GameWinOrOver(bool failed)
    {
        if (failed)
        {
            SoundController controller = Camera.main.GetComponent<SoundController>();
            if (controller != null)
            {
                controller.overGame();
            }

            if (Globel.openMusic)
            {
                audios.PlayOneShot(clips[2]);
            }

            gameState = GameState.End;
            StartCoroutine(Failed());
            stopbgm = true;
        }
        else if ((taoxin[0].row < 0) || (taoxin[1].row < 0))
        {
            SoundController controller = Camera.main.GetComponent<SoundController>();
            if (controller != null)
            {
                controller.overGame();
            }

            if (Globel.openMusic)
            {
                audios.PlayOneShot(clips[2]);
            }

            gameState = GameState.End;
            StartCoroutine(Failed());
            stopbgm = true;
        }
        else if (Coin(taoxin[0].col, taoxin[0].row - 1) && Coin(taoxin[1].col, taoxin[1].row - 1))
        {
            // Adjacent means the same column with rows one apart, or the same row with columns one
            // apart; diagonal pairs never win.
            if ((taoxin[0].col == taoxin[1].col && Mathf.Abs(taoxin[0].row - taoxin[1].row) == 1) ||
                (taoxin[0].row == taoxin[1].row && Mathf.Abs(taoxin[0].col - taoxin[1].col) == 1))
            {


                // In the first tutorial the effect plays and the scene moves on to teaching2 after
                // a delay.
                if (Application.loadedLevelName=="teaching1")
                {
                    Vector3 pos = new Vector3(techEndPos.transform.position.x - 0.4f, techEndPos.transform.position.y + 0.4f, techEndPos.transform.position.z);
                    StartCoroutine(VicAnomation(pos));
                }

                if (Application.loadedLevelName == "teaching2")
                {
                    // The midpoint uses integer division, so columns 4 and 5 give 4.
                    StartCoroutine(VicAnomation2(map.GetTilePosition((taoxin[0].col + taoxin[1].col) / 2, (taoxin[0].row + taoxin[1].row) / 2)));
                }

                SoundController controller = Camera.main.GetComponent<SoundController>();
                if (controller != null)
                {
                    controller.overGame();
                }

                // Chooses between the share panel and the Victory sequence.
                StartCoroutine(showGameOverShareUI());
                
                if (GameObject.Find("TouchMoveController") != null)
                {
                    GameObject.Find("TouchMoveController").GetComponent<TouchMoveController>().isGameOver = true;
                }

                stopbgm = true;

                gameState = GameState.End;
                // A first clear means Globel.now is below the gonglve level + 1. Only then is the
                // clear logged, Globel.now advanced and the level saved. Each Find runs again, so
                // gonglve must stay in the scene.
                if (GameObject.Find("gonglve") != null && Globel.now < GameObject.Find("gonglve").GetComponent<GonglveScript>().level + 1)
                {
                    
                    Globel.logAction("FirstFinishLevel_" + Application.loadedLevelName);
                    // Uses the level field, not the gonglve level; every sixth level ends a
                    // chapter, so level 12 logs chapter 2.
                    if (level%6==0)
                    {
                        int chapter=level/6;
                        Globel.logAction ("FirstFinishChapter"+chapter);
                    }
                    SyveRel.logLevelCompleteAction(GameObject.Find("gonglve").GetComponent<GonglveScript>().level, true);

                    Globel.now = GameObject.Find("gonglve").GetComponent<GonglveScript>().level + 1;
                    PayScripts.instance.finishLevel(Globel.now);
                    Globel.saveLevel(Globel.now);
                }
                else
                {
                    Globel.logAction("FinishLevel_" + Application.loadedLevelName);
                }



                // When a tech2 object is present, progress is raised to at least 3.
                if (GameObject.Find("tech2") != null && Globel.now < 3)
                {
                    Globel.now = 3;
                    PayScripts.instance.finishLevel(3);
                    Globel.saveLevel(Globel.now);
                }


                 if (Globel.openMusic)
                {
                    //提示关卡完成
                    audios.PlayOneShot(clips[1]);
                }
                
           }


        }



    }

    /// <summary>
    /// Read only by the chapter check in GameWinOrOver.
    /// </summary>
    public int level;
    
    /// <summary>
    /// After 0.3 s it enables ef_taoxin's first child and places it at nanzhujue_dingwei.
    /// hiddenNanzhu hides that object 0.5 s later, and gotoTech2 loads the next tutorial 10 s
    /// later.
    /// </summary>
    IEnumerator VicAnomation(Vector3 pos)
    {
        yield return new WaitForSeconds(0.3f);

        GameObject nanObj = GameObject.Find("nanzhujue_dingwei");


        ef_taoxin.transform.GetChild(0).gameObject.SetActive(true);

        ef_taoxin.transform.position =new Vector3(nanObj.transform.position.x, nanObj.transform.position.y, nanObj.transform.position.z);
        ef_taoxin.transform.rotation = nanObj.transform.rotation;

       


        StartCoroutine(hiddenNanzhu());

    
        
        
        StartCoroutine(gotoTech2());




    }

    IEnumerator gotoTech2()
    {
        yield return new WaitForSeconds(10);
        Application.LoadLevel("teaching2");
    }

    /// <summary>
    /// Plays the same effect as VicAnomation. After 10 s it sets both per-user tutorial flags in
    /// PlayerPrefs, saves them and loads cp01_032.
    /// </summary>
    IEnumerator VicAnomation2(Vector3 pos)
    {
        yield return new WaitForSeconds(0.3f);

        GameObject nanObj = GameObject.Find("nanzhujue_dingwei");


        ef_taoxin.transform.GetChild(0).gameObject.SetActive(true);

        ef_taoxin.transform.position = new Vector3(nanObj.transform.position.x, nanObj.transform.position.y, nanObj.transform.position.z);
        ef_taoxin.transform.rotation = nanObj.transform.rotation;

        StartCoroutine(hiddenNanzhu());



        yield return new WaitForSeconds(10);
        PlayerPrefs.SetInt(Globel.getUserId() + "pushGameTeaching1", 1);
        PlayerPrefs.SetInt(Globel.getUserId() + "pushGameTeaching2", 1);
        PlayerPrefs.Save();


        Application.LoadLevel("cp01_032");

    }

    IEnumerator hiddenNanzhu()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject nanObj = GameObject.Find("nanzhujue_dingwei");
        nanObj.SetActive(false);
    }

    /// <summary>
    /// Without a CameraController nothing happens. Otherwise it sets pull to 1, waits 1 s, hides
    /// the tips, sets hide with win false and logs the level as not completed. TouchMoveController
    /// and gonglve must exist here.
    /// </summary>
    IEnumerator Failed()
    {
        if (camera.GetComponent<CameraController>() == null)
        {
            yield break;
        }
        camera.GetComponent<CameraController>().pull = 1;
        yield return new WaitForSeconds(1);

        GameObject.Find("TouchMoveController").GetComponent<TouchMoveController>().hiddenTips();

        camera.GetComponent<CameraController>().hide = true;
        camera.GetComponent<CameraController>().win = false;

        if (GameObject.Find("gonglve").GetComponent<GonglveScript>() != null)
        {
            SyveRel.logLevelCompleteAction(GameObject.Find("gonglve").GetComponent<GonglveScript>().level, false);
        }
    }
    #endregion

    #region 外部调用目标对象的 方法

  

	/// <summary>
	/// Sharing is offered only for chapter-end levels after the first chapter: 12 and 18 share,
	/// while 1 to 6 and levels that are not multiples of 6 go straight to the next level. When
	/// gonglve is missing, canShare stays true.
	/// </summary>
	IEnumerator showGameOverShareUI(){
       
        yield return new WaitForSeconds(0.1f);

        bool canShare = true;
        if (GameObject.Find("gonglve") != null
            && GameObject.Find("gonglve").GetComponent<GonglveScript>() != null)
        {
            int level = GameObject.Find("gonglve").GetComponent<GonglveScript>().level;
            if (level <= 6)
            {
                canShare = false;
            }
            else
            {
                if(level % 6 != 0)
                {
                    canShare = false;
                }
            }
        }
         

        if (GameObject.Find("TouchMoveController")!=null)
        {
            GameObject.Find("TouchMoveController").GetComponent<TouchMoveController>().hiddenGonglvTips();
        }


        if (GameObject.Find("TouchMoveController") != null && canShare)
        {
            GameObject.Find("TouchMoveController").GetComponent<TouchMoveController>().showGameOverShare();
        }
        else
        {
            gotoNextLevel();
        }
	}

    /// <summary>
    /// Public so the share panel can continue to the Victory sequence.
    /// </summary>
    public void gotoNextLevel()
    {
        StartCoroutine(Victory());
    }
    /// <summary>
    /// Mirrors Failed, but sets win to true and hides the tips only if TouchMoveController is
    /// found.
    /// </summary>
    IEnumerator Victory()
    {
        if (camera.GetComponent<CameraController>() == null)
        {
            yield break;
        }
        camera.GetComponent<CameraController>().pull = 1;
        yield return new WaitForSeconds(1);

        if (GameObject.Find("TouchMoveController") != null)
        {
            GameObject.Find("TouchMoveController").GetComponent<TouchMoveController>().hiddenTips();
        }

        camera.GetComponent<CameraController>().hide = true;
        camera.GetComponent<CameraController>().win = true;

    }

    /// <summary>
    /// Acts only once the state is End. It sets a per-user restart flag, saves it and reloads the
    /// current scene.
    /// </summary>
    void ReStart()
    {
        if (isOpenGL == true)
        {
            return;
        }
        
        Debug.Log(gameState);
        if (gameState == GameState.End)
        {
            ButtonSoundController.instane.PlaySound();
            PlayerPrefs.SetInt(Globel.getUserId() + Globel.RestartLevelKey, 1);
             PlayerPrefs.Save();
            Application.LoadLevel(Application.loadedLevelName);
        }
    }

   /// <summary>
   /// While true, every button handler returns at once; Update resets closeGLTime to 0 while it is
   /// set and counts seconds while it is clear.
   /// </summary>
   public bool isOpenGL = false;
    float closeGLTime = 0;
    /// <summary>
    /// Does not load at once: it sets backh so that Update fades the black sprite and then loads
    /// zhangjie. The !backh guard keeps the click sound from replaying.
    /// </summary>
    void BackHome()
    {
        if (isOpenGL == true)
        {
            return;
        }

        if (gameState == GameState.End && !backh)
        {
            ButtonSoundController.instane.PlaySound();
            backh = true;
        }
    }

    /// <summary>
    /// Static, so the value persists across scene loads; every failure or win sets it to true.
    /// </summary>
    public static bool stopbgm;
    bool backh = false;

    /// <summary>
    /// Fade progress from 0 to 1 for the back-home transition.
    /// </summary>
    float change=0;

    void More()
    {
        if (isOpenGL == true)
        {
            return;
        }
    }

	public GameObject weixin;

	public GameObject weibo;

    /// <summary>
    /// Loads the chapter scene at once, without the fade.
    /// </summary>
    void BackHomeUI()
    {
        if (isOpenGL == true)
        {
            return;
        }

        if (gameState == GameState.End)
        {
            ButtonSoundController.instane.PlaySound();
            Application.LoadLevel("zhangjie");
        }
    }
    #endregion

    void Update()
    {
        // On Android, the first Escape instantiates the Pause prefab, found afterwards as
        // "Pause(Clone)". Later presses toggle that object's first child.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
             if (GameObject.Find("Pause(Clone)") == null)
            {
                Instantiate(Resources.Load("Pause"));
            }
            else
            {
                if (GameObject.Find("Pause(Clone)").transform.GetChild(0).gameObject.activeSelf == false)
                    GameObject.Find("Pause(Clone)").transform.GetChild(0).gameObject.SetActive(true);
                else
                    GameObject.Find("Pause(Clone)").transform.GetChild(0).gameObject.SetActive(false);

            }

        }

        if (!isOpenGL)
            closeGLTime += Time.deltaTime;
        else
            closeGLTime = 0;



        // Each frame adds colorChangeSpeed to the alpha, so the fade depends on frame rate; at
        // 0.05 it would take 20 frames. Once it reaches 1, zhangjie loads.
        if (backh)
        {
            if (change < 1)
            {
                change += Globel.colorChangeSpeed;
                black.color = new Color(255, 255, 255, change);
            }
            else
            {
                change = 1;
                backh = false;
                Application.LoadLevel("zhangjie");
            }
        }


    }
  
}
