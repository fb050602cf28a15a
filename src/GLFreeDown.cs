/*
 * Makes an object fall down its tile map column: when GonglveGameController.Coin is false for the
 * cell below, the stored row drops at once and the sprite then slides toward that row's tile each
 * frame. Update relies on Start having cached the map and TileMapPosition.
 */
using UnityEngine;

public class GLFreeDown : MonoBehaviour {

    private tk2dTileMap map;
    private TileMapPosition tmp;
    private bool isDown;

    /// <summary>
    /// isMove means the sprite is still sliding toward the row already stored in tmp, while
    /// finishMove lets Update pick the next drop.
    /// </summary>
    public MoveType moveType=MoveType.finishMove;
    // Use this for initialization
    void Start () {
        map = GameController.instance.map;
        tmp = GetComponent<TileMapPosition>();
	}
	
	// Update is called once per frame
	void Update () {
        if (moveType == MoveType.isMove)
        {
            // Moves 0.04 units per frame while more than 0.2 above the tile, so a start 1.0 above
            // takes about 20 frames.
            if (transform.position.y > map.GetTilePosition(tmp.col, tmp.row).y + 0.2f)
            {
                transform.position -= new Vector3(0, 0.04f, 0);
            }
            else
            {
                if (GonglveGameController.instance.Coin(tmp.col, tmp.row - 1))
                {
                    transform.position = map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0f);
                }
                moveType = MoveType.finishMove;
            }
        }

        if (!GonglveGameController.instance.Coin(tmp.col, tmp.row-1)&&moveType==MoveType.finishMove)
        {
            tmp.row--;
            moveType = MoveType.isMove;
            isDown = true;       
        }
        // After landing, a Taoxin object resting on a Dici target drops one more row.
        if (isDown && GonglveGameController.instance.Coin(tmp.col, tmp.row - 1) && moveType == MoveType.finishMove)
        {
            if (tmp.targrtType == TargetType.Taoxin)
            {
                if (GonglveGameController.instance.GetTarget(tmp.col, tmp.row - 1) != null)
                {
                    if (GonglveGameController.instance.GetTarget(tmp.col, tmp.row - 1).targrtType == TargetType.Dici)
                    {
                        tmp.row -= 1;
                        moveType = MoveType.isMove;                        
                    }
                }
            }
        isDown = false;
        }

        // A Luosi object drops whenever the target below is Dici, whether or not isDown is set.
        if(tmp.targrtType == TargetType.Luosi)
        {
            TileMapPosition t=GonglveGameController.instance.GetTarget(tmp.col, tmp.row - 1);

            if ( GonglveGameController.instance.GetTarget(tmp.col, tmp.row - 1)!=null)
            {
                if (t != null)
                {
                    if (t.targrtType == TargetType.Dici)
                    {
                        tmp.row -= 1;
                        moveType = MoveType.isMove;

                    }
                }
            }
        }
    }
}
