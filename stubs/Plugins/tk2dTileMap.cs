// Stand-in for 2D Toolkit's tk2dTileMap: only its grid. Tile (x, y) has its lower-left corner at
// origin + (x * tileWidth, y * tileHeight); x runs 0..width-1, y runs 0..height-1. Nothing is drawn.
using UnityEngine;

public class tk2dTileMap : MonoBehaviour
{
	public Vector3 origin = Vector3.zero;
	public float tileWidth = 0.4f;
	public float tileHeight = 0.4f;
	public int width = 29;
	public int height = 16;

	public Vector3 GetTilePosition(int x, int y)
	{
		return origin + new Vector3(x * tileWidth, y * tileHeight, 0f);
	}

	// The tile under a world position; false when it lies off the map (x and y are still set).
	public bool GetTileAtPosition(Vector3 position, out int x, out int y)
	{
		x = (int)System.Math.Floor((position.x - origin.x) / tileWidth);
		y = (int)System.Math.Floor((position.y - origin.y) / tileHeight);
		return x >= 0 && x < width && y >= 0 && y < height;
	}
}
