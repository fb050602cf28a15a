using UnityEngine;
using System.Collections;

/// <summary>
/// Gravity of a level piece: the twin of GLFreeDown against GameController. A piece with nothing
/// under it falls tile by tile. A heart resolves the round when its fall ends, since nothing else
/// calls GameWinOrOver after a fall: on a spike it loses, below row 0 it loses, and resting beside
/// the other heart it wins.
/// </summary>
public class FreeDown : MonoBehaviour {

	private tk2dTileMap map;
	private TileMapPosition tmp;
	private bool isDown;

	public MoveType moveType = MoveType.finishMove;

	void Start () {
		map = GameController.instance.map;
		tmp = GetComponent<TileMapPosition>();
	}

	void Update () {
		if (moveType == MoveType.isMove) {
			if (transform.position.y > map.GetTilePosition(tmp.col, tmp.row).y + 0.2f) {
				transform.position -= new Vector3(0, 0.04f, 0);
			} else {
				if (GameController.instance.Coin(tmp.col, tmp.row - 1)) {
					transform.position = map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0f);
				}
				moveType = MoveType.finishMove;
			}
		}

		if (!GameController.instance.Coin(tmp.col, tmp.row - 1) && moveType == MoveType.finishMove) {
			tmp.row--;
			moveType = MoveType.isMove;
			isDown = true;
			// A heart that leaves the board below row 0 never lands: GameWinOrOver's row test loses.
			if (tmp.targrtType == TargetType.Taoxin && tmp.row < 0) {
				Resolve(false);
			}
		}
		if (isDown && GameController.instance.Coin(tmp.col, tmp.row - 1) && moveType == MoveType.finishMove) {
			// A heart keeps falling onto a spike below it, and loses; landing elsewhere runs the
			// win test.
			if (tmp.targrtType == TargetType.Taoxin) {
				TileMapPosition t = GameController.instance.GetTarget(tmp.col, tmp.row - 1);
				if (t != null && t.targrtType == TargetType.Dici) {
					tmp.row -= 1;
					moveType = MoveType.isMove;
					Resolve(true);
				} else {
					Resolve(false);
				}
			}
			isDown = false;
		}

		if (tmp.targrtType == TargetType.Luosi) {
			TileMapPosition t = GameController.instance.GetTarget(tmp.col, tmp.row - 1);
			if (t != null && t.targrtType == TargetType.Dici) {
				tmp.row -= 1;
				moveType = MoveType.isMove;
			}
		}
	}

	/// <summary>
	/// Only a round still in play is resolved, so a heart that falls on after the end (or before
	/// the start) does not end it again.
	/// </summary>
	void Resolve (bool failed) {
		if (GameController.instance.gameState != GameState.End) {
			GameController.instance.GameWinOrOver(failed);
		}
	}
}
