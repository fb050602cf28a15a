/*
 * Moves an object one tile in the given direction by changing its TileMapPosition, then tweens it
 * over 0.3 seconds to that tile's position offset by 0.2 units.
 */
using UnityEngine;

public class GLOtherMove : MonoBehaviour {
	private tk2dTileMap map;
	private TileMapPosition tmp;
	// Use this for initialization
	void Start () {
		map = GameController.instance.map;
		tmp = GetComponent<TileMapPosition> ();
	}
	public void Move(Direction dir){
		switch(dir){
		case Direction.Left:
			tmp.col--;
			break;
		case Direction.Right:
			tmp.col++;    
			break;
		case Direction.Up:
			// Up increases row and Down decreases it, so rows count upward on the map.
			tmp.row++;
			break;
		case Direction.Down:
			tmp.row--;
			break;
		}
		iTween.MoveTo (gameObject, map.GetTilePosition (tmp.col, tmp.row) + new Vector3 (0.2f, 0.2f, 0), 0.3f);
		// When a Taoxin lands directly above a Dici target (row minus one), its row drops one more
		// and GLFreeDown is set to isMove.
		if (GetComponent<TileMapPosition>().targrtType == TargetType.Taoxin) {
			if (GonglveGameController.instance.GetTarget (tmp.col, tmp.row - 1) != null) {
				if (GonglveGameController.instance.GetTarget (tmp.col, tmp.row - 1).targrtType == TargetType.Dici) {
					tmp.row--;
					GetComponent<GLFreeDown> ().moveType = MoveType.isMove;
				}
			}
		}
	}
}
