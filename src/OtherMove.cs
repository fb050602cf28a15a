/*
 * Moves a pushed grid object one tile by updating its TileMapPosition and tweening over 0.3 s. For
 * a Taoxin object, it then reports a win or a loss to GameController.
 */
using UnityEngine;

public class OtherMove : MonoBehaviour
{
	private tk2dTileMap map;
    private TileMapPosition tmp;
	// Use this for initialization
	void Start ()
    {
        map = GameController.instance.map;
        tmp = GetComponent<TileMapPosition>();
	}
	
    /// <summary>
    /// The grid position changes before the tween starts, so later lookups see the new tile right
    /// away.
    /// </summary>
    public void Move(Direction dir)
    {
        switch (dir)
        {
            case Direction.Left:
                tmp.col -= 1;
                break;
            case Direction.Right:
                tmp.col += 1;
                break;
            case Direction.Up:
                tmp.row += 1;
                break;
            case Direction.Down:
                tmp.row -= 1;
                break;
        }
        iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.3f);
        // A Taoxin wins only when a Dici target is one row below its new tile; its row is then
        // lowered and FreeDown is set to move. Otherwise GameWinOrOver(false) is called.
        if (GetComponent<TileMapPosition>().targrtType == TargetType.Taoxin)
        {
            if (GameController.instance.GetTarget(tmp.col, tmp.row - 1) != null && GameController.instance.GetTarget(tmp.col, tmp.row - 1).targrtType == TargetType.Dici)
            {
                GameController.instance.GameWinOrOver(true);
                tmp.row--;
                GetComponent<FreeDown>().moveType = MoveType.isMove;
            }
            else
            {
                GameController.instance.GameWinOrOver(false);
            }
        }
    }
	
    
}
