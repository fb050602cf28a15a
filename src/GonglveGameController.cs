/*
 * Replays a level's scripted hint from the raiders text resource, sending one move to a hand
 * object every 0.5 seconds until the script ends and the hint screen is closed. Awake gathers the
 * hands and targets from the "hand" and "zhujue" children, and the other methods rely on those
 * arrays. The cell queries report whether a target, hand or map obstacle occupies a column and
 * row, and Coin combines them into one occupancy check.
 */
using UnityEngine;
using System.Collections.Generic;

public class GonglveGameController : MonoBehaviour {

    public static GonglveGameController instance;
	public GameObject[] hands;
    public TileMapPosition[] targetGameObjects;
    string[] step;
    private float elapsed;
    private int nowstep;
    public int levelnumber;
    public bool isCloseGL;
	private static Dictionary<string,int>ez;
	private static Dictionary<string,int>fa;
    void Awake()
    {
        instance = this;

        // Array sizes come from the child counts. If the "hand" or "zhujue" child is missing, Find
        // returns null and this line throws.
        hands = new GameObject[transform.Find("hand").childCount];
        targetGameObjects = new TileMapPosition[transform.Find("zhujue").childCount];


        for (int i = 0; i < hands.Length; i++)
        {
            hands[i] = transform.Find("hand").GetChild(i).gameObject;
        }
        for (int i = 0; i < targetGameObjects.Length; i++)
        {
            targetGameObjects[i] = transform.Find("zhujue").GetChild(i).gameObject.GetComponent<TileMapPosition>();
        }
    }
	void Start () {
        TextAsset binAsset = Resources.Load("raiders", typeof(TextAsset)) as TextAsset;
        // Lines are split on '\r' alone. Field 1 of the chosen line holds the steps separated by
        // ';'.
        string[] dataArray = binAsset.text.Split('\r');
        levelnumber--;
        string[] levelData = dataArray[levelnumber].Split(',');
        step=levelData[1].Split(';');
    }

	public bool GetTarget(int col,int row,out GameObject target){
		if (targetGameObjects.Length > 0) {
			for (int i = 0; i < targetGameObjects.Length; i++) {
				if (targetGameObjects [i].col == col && targetGameObjects [i].row == row) {
					target=targetGameObjects [i].gameObject;
					return true;
				}   
			}
		}
		target = null;
		return false;
	}
    //障碍物
    bool CoinZuDangCeng(int col, int row)
    {
		if (GameController.instance == null) {
			return false;
		}
        // Cells outside the 30x17 grid count as free. Inside it, any nonzero map data value blocks
        // the cell.
        if (col >= 0 && col < 30 && row >= 0 && row < 17 && GameController.instance.datas[col,row]!=0)
        {
            return true;
        }
        return false;
    }
    //与目标物碰撞
    bool CoinTarget(int col, int row)
    {
        foreach (TileMapPosition target in targetGameObjects)
        {
            if (target.col == col && target.row == row)
            {
                return true;
            }
        }
        return false;
    }
	public bool coinDici(int col, int row)
	{
		foreach (TileMapPosition target in targetGameObjects)
		{
			if (target.targrtType==TargetType.Dici&&target.col == col && target.row == row)
			{
				return true;
			}
		}
		return false;
	}
    //与手的碰撞
    bool CoinHands(int col, int row)
    {
        foreach(GameObject hd in hands)
        {
            if (hd.GetComponent<TileMapPosition>().col == col && hd.GetComponent<TileMapPosition>().row == row)
            {
                return true;
            }
        }
        return false;
    }
	/// <summary>
	/// Returns the first target on the cell, or null if there is none. GLOtherMove uses it to look
	/// for a Dici below a Taoxin.
	/// </summary>
	public TileMapPosition GetTarget(int col,int row){
		for (int i = 0; i < targetGameObjects.Length; i++) {
			if(targetGameObjects[i].GetComponent<TileMapPosition>().col==col&&targetGameObjects[i].GetComponent<TileMapPosition>().row==row){
				return targetGameObjects[i];
			}
		}
		return null;
	}
	public bool Coin(int col,int row){
        // With exactly two hands, each hand's own GonglveMove.Coin result is also consulted.
        if (hands.Length==2)
        {
            return hands[0].GetComponent<GonglveMove>().Coin(col, row)||hands[1].GetComponent<GonglveMove>().Coin(col,row)|| CoinTarget(col,row) || CoinHands(col,row)|| CoinZuDangCeng(col,row);
        }
		return CoinTarget(col,row) || CoinHands(col,row)|| CoinZuDangCeng(col,row);
	}
	// Update is called once per frame
	void Update () {
        if (isCloseGL)
            return;
        // Frame time accumulates until it passes 0.5 seconds, then one step plays and the timer
        // resets.
        if (elapsed < 0.5f)
        {
            elapsed += Time.deltaTime;
        }else
        {
            Move();
            elapsed = 0;
        }
    }
    void Move()
    {
        // A trailing ';' leaves an empty last entry, hence Length-1: "0-1;1-3;" splits into three
        // and plays two. Afterwards the hint screen is closed, and CloseGL's isCloseGL ends the ticks.
        if (nowstep >= step.Length-1)
        {
            if(GameObject.Find("gonglve") != null)
            {
                GonglveScript gl = GameObject.Find("gonglve").GetComponent<GonglveScript>();
                gl.CloseGL();
            }


			return;
        }

        // A step has the form hand-direction. Hand "0" selects hands[0] and any other value
        // selects hands[1]. Directions are 1 up, 2 right, 3 down and 4 left, so "1-2" sends Right
        // to hands[1].
        string[] parts = step[nowstep].Split('-');
        if (parts[0]=="0") {
            switch (parts[1])
            {
                case "1":
                    hands[0].SendMessage("Up");
                    break;
                case "2":
                    hands[0].SendMessage("Right");
                    break;
                case "3":
                    hands[0].SendMessage("Down");
                    break;
				case "4":
                    hands[0].SendMessage("Left");
                    break;
                // An unknown direction code sends nothing, but nowstep still advances below.
                default:break;
            }
        }
        else
        {
            switch (parts[1])
            {
                case "1":
                    hands[1].SendMessage("Up");
                    break;
                case "2":
                    hands[1].SendMessage("Right");
                    break;
                case "3":
                    hands[1].SendMessage("Down");
                    break;
				case "4":
                    hands[1].SendMessage("Left");
                    break;
                default: break;
            }
        }

        nowstep++;

    }
}
