/*
 * Snaps the object onto a tile of GameController's map at Start, offset by 0.2 on x and y. For
 * level 18 or below, taken from the "gonglve" object or else defaulting to 19, or for currentLevel
 * 1 to 18, it uses the set col and row. Otherwise it first derives col and row from its own
 * position.
 */
using UnityEngine;

public class TileMapPosition : MonoBehaviour {

	private tk2dTileMap map;
	public int col;
	public int row;
	public TargetType targrtType;
    public int currentLevel;

	// Use this for initialization
	void Start () 
	{
		map = GameController.instance.map;

		int level = 19;
		if(GameObject.Find("gonglve") != null){

			level = GameObject.Find("gonglve").GetComponent<GonglveScript>().level;
		}

		if (level <= 18 || (currentLevel > 0 && currentLevel <= 18))
		{
			transform.position = map.GetTilePosition(col, row) + new Vector3(0.2f, 0.2f, 0);
		}
		else
		{
			map.GetTileAtPosition (transform.position, out col, out row);
			transform.position = map.GetTilePosition(col, row) + new Vector3(0.2f, 0.2f, 0);
		}
	}
}
