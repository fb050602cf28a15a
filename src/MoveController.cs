/*
 * Moves a piece one tile at a time on a tk2d tile map, lays a trail of path segments behind it,
 * and lets the piece retrace that trail step by step. Each direction handler first refreshes the
 * four neighbouring targets through GameController. It then does one of four things: backtracks
 * onto the last trail tile, steps into a free tile, pushes the neighbouring object one tile
 * further, or bounces off a Dici target. DrawPath has to run before Move, because DrawPath records
 * the tile being left and Move changes the shared TileMapPosition at once. The trail holds at most
 * 12 tiles.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Needs a TileMapPosition on the same GameObject, and GameController.instance must be set before
/// Start runs.
/// </summary>
public class MoveController : MonoBehaviour
{
    /// <summary>
    /// Decides the shape and rotation of the first trail segment while the trail is empty, in place
    /// of a previous step direction.
    /// </summary>
    public Direction originDirection;
	/// <summary>
	/// Taken from GameController and used only to turn tile coordinates into world positions for
	/// tweens and segments.
	/// </summary>
	private tk2dTileMap map;
	/// <summary>
	/// Scene objects found by name in Start; DrawPath clones them as straight (pathline) and corner
	/// (pathbent) segments.
	/// </summary>
	private GameObject pathline;
    private GameObject pathbent;
	/// <summary>
	/// Trail of the tiles the piece has left, oldest first. Slots 0 to lastPointNumber-1 are filled
	/// and the rest are null. The length of 12 is the cap that the &gt;= 12 tests in the direction
	/// handlers check.
	/// </summary>
	private Point[] path = new Point[12];
    /// <summary>
    /// True when the last GetTarget call found an object on at least one of the four neighbouring
    /// tiles.
    /// </summary>
    private bool hasTarget = false;
    /// <summary>
    /// Object reported by GameController on each neighbouring tile, or null for none. GetTarget
    /// refreshes all four at the start of every direction handler.
    /// </summary>
    private GameObject targetLeft;
    private GameObject targetRight;
    private GameObject targetUp;
    private GameObject targetDown;
	/// <summary>
	/// Count of filled trail slots, and also the index of the next free one. DrawPath increments it
	/// and ReDrawPath decrements it.
	/// </summary>
	private int lastPointNumber = 0;
    /// <summary>
    /// This piece's grid position. Move and the backtrack branches change it immediately, before
    /// the tween that shows the change has finished.
    /// </summary>
    private TileMapPosition tmp;
    /// <summary>
    /// Direction of the newest remaining trail step after ReDrawPath, or Up once the trail is
    /// empty. Only ReMove reads it.
    /// </summary>
    private Direction lastdir;
	// Use this for initialization
	void Start ()
    {
        // GameObject.Find returns only active objects, so both segment templates must be active in
        // the scene when Start runs.
        map = GameController.instance.map;
        pathline = GameObject.Find("shoubi_dingwei_zhi");
        pathbent = GameObject.Find("shoubi_dingwei_wan");
        tmp = GetComponent<TileMapPosition>();
    }

    /// <summary>
    /// Runs after a left step onto a Dici target: waits 0.1 s, then calls Right. Right finds the
    /// tile just left at the end of the trail and takes its backtrack branch, so the piece returns
    /// and the new segment is removed.
    /// </summary>
    IEnumerator BackLeft()
    {
        yield return new WaitForSeconds(0.1f);
        Right();
    }
    /// <summary>
    /// Same bounce as BackLeft, for a right step; Left retraces it after 0.1 s.
    /// </summary>
    IEnumerator BackRight()
    {
        yield return new WaitForSeconds(0.1f);
        Left();
    }
    /// <summary>
    /// Same bounce, for an up step; Down retraces it after 0.1 s.
    /// </summary>
    IEnumerator BackUp()
    {
        yield return new WaitForSeconds(0.1f);
        Down();
    }
    /// <summary>
    /// Same bounce, for a down step; Up retraces it after 0.1 s.
    /// </summary>
    IEnumerator BackDown()
    {
        yield return new WaitForSeconds(0.1f);
        Up();
    }
    /// <summary>
    /// Lets the push tween and the animation enabled by the caller run for 0.2 s, then deactivates
    /// the object.
    /// </summary>
    IEnumerator DestoryPaoPao(GameObject go)
    {
        yield return new WaitForSeconds(0.2f);
        go.SetActive(false);
    }

    /// <summary>
    /// Handles one step to the left. The button sound plays even outside the InGame state, but
    /// nothing else happens then. Cases are tried in order: full trail, no neighbours at all, a
    /// neighbour on the left, neighbours only on other sides.
    /// </summary>
    void Left()
    {
        ButtonSoundController.instane.PlaySound();
        if (GameController.instance.gameState == GameState.InGame)
        {
            // Refreshes the neighbour fields and hasTarget from the current tile before any
            // decision is made.
            GetTarget();
            // With all 12 slots used, the only step allowed is back onto the last trail tile; any
            // other press does nothing.
            if (lastPointNumber >= 12)
            {
                // Example: the piece is at (5,2) and the last trail entry is (4,2). Since 5-1 == 4
                // on the same row, it steps back.
                if (tmp.col - 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
                {
                    // The position changes first, because ReMove tweens to whatever tmp holds once
                    // ReDrawPath has popped the entry.
                    tmp.col -= 1;
                    ReDrawPath();
                    ReMove();
                }
            }
            else
            {
                if (!hasTarget)
                {
                    // The lastPointNumber != 0 test keeps path[-1] from being read. Stepping onto
                    // the tile just left retracts the trail instead of extending it.
                    if (lastPointNumber != 0 && (tmp.col - 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row))
                    {
                        tmp.col -= 1;
                        ReDrawPath();
                        ReMove();
                    }
                    else if (!GameController.instance.Coin(tmp.col - 1, tmp.row))
                    {
                        // A fresh step happens only when GameController.instance.Coin reports
                        // false for the destination. DrawPath records the current tile before Move
                        // shifts tmp.
                        DrawPath(Direction.Left);
                        Move(Direction.Left);
                    }
                    
                }
                else
                {
                    // Only the neighbour in the direction of travel matters here; neighbours on
                    // other sides lead to the plain step in the else below.
                    if (targetLeft != null)
                    {
                        // Dici target: the piece steps onto it and BackLeft brings it back 0.1 s
                        // later, so the piece ends where it started.
                        if (targetLeft.GetComponent<TileMapPosition>().targrtType == TargetType.Dici)
                        {
                            DrawPath(Direction.Left);
                            Move(Direction.Left);
                            StartCoroutine(BackLeft());
                        }
                        else if (targetLeft.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GameController.instance.coinDici(tmp.col - 2, tmp.row))
                        {
                            // Qipao target, with coinDici true for the tile two steps left. The
                            // piece and the Qipao each move one tile. The Qipao's coordinates are
                            // then set to (-1,-1), off the map grid, its animator starts, and it
                            // is deactivated 0.2 s later.
                            DrawPath(Direction.Left);
                            Move(Direction.Left);
                            // OtherMove.Move shifts the Qipao's own grid position before that
                            // position is overwritten with -1 below.
                            targetLeft.GetComponent<OtherMove>().Move(Direction.Left);
                            targetLeft.GetComponent<TileMapPosition>().col = -1;
                            targetLeft.GetComponent<TileMapPosition>().row = -1;
                            targetLeft.GetComponent<tk2dSpriteAnimator>().enabled = true;
                            StartCoroutine(DestoryPaoPao(targetLeft));
                            GameController.instance.PlayQipao();
                        }
                        else if (!GameController.instance.Coin(tmp.col - 2, tmp.row))
                        {
                            // Any other target, including a Qipao without coinDici beyond it, is
                            // pushed when Coin is false for the tile two steps away. Otherwise the
                            // press has no effect.
                            DrawPath(Direction.Left);
                            Move(Direction.Left);
                            targetLeft.GetComponent<OtherMove>().Move(Direction.Left);
                        }
                    }
                    else
                    {
                        // The neighbours lie elsewhere, so this uses the same backtrack-or-step
                        // logic as the no-neighbour case.
                        if (lastPointNumber != 0 && (tmp.col - 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row))
                        {
                            tmp.col -= 1;
                            ReDrawPath();
                            ReMove();
                        }
                        else if (!GameController.instance.Coin(tmp.col - 1, tmp.row))
                        {
                            DrawPath(Direction.Left);
                            Move(Direction.Left);
                        }
                    }
                }
                
            }
        }
    }

    /// <summary>
    /// Mirror of Left using col + 1. The pushed object's destination is col + 2, and BackRight
    /// handles the Dici bounce.
    /// </summary>
    void Right()
    {
        ButtonSoundController.instane.PlaySound();
        if (GameController.instance.gameState == GameState.InGame)
        {
            GetTarget();
            if(lastPointNumber >= 12)
            {
                // Example: the piece is at (3,1) and the last entry is (4,1); 3+1 == 4, so it
                // retraces.
                if (tmp.col + 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
                {
                    tmp.col += 1;
                    ReDrawPath();
                    ReMove();
                }
            }
            else
            {
                if (!hasTarget)
                {
                    if (lastPointNumber != 0 && (tmp.col + 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row))
                    {
                        tmp.col += 1;
                        ReDrawPath();
                        ReMove();
                    }
                    else if(!GameController.instance.Coin(tmp.col+1, tmp.row))
                    {
                        DrawPath(Direction.Right);
                        Move(Direction.Right);
                    }
                    
                }
                else
                {
                    if (targetRight != null)
                    {
                        if (targetRight.GetComponent<TileMapPosition>().targrtType == TargetType.Dici)
                        {
                            DrawPath(Direction.Right);
                            Move(Direction.Right);
                            StartCoroutine(BackRight());
                        }
                        else if (targetRight.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GameController.instance.coinDici(tmp.col + 2, tmp.row))
                        {
                            DrawPath(Direction.Right);
                            Move(Direction.Right);
                            targetRight.GetComponent<OtherMove>().Move(Direction.Right);
                            targetRight.GetComponent<TileMapPosition>().col = -1;
                            targetRight.GetComponent<TileMapPosition>().row = -1;
                            targetRight.GetComponent<tk2dSpriteAnimator>().enabled = true;
                            StartCoroutine(DestoryPaoPao(targetRight));
                            GameController.instance.PlayQipao();
                        }
                        else if (!GameController.instance.Coin(tmp.col + 2, tmp.row))
                        {
                            DrawPath(Direction.Right);
                            Move(Direction.Right);
                            targetRight.GetComponent<OtherMove>().Move(Direction.Right);
                        }
                    }
                    else
                    {
                        if (lastPointNumber != 0 && (tmp.col + 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row))
                        {
                            tmp.col += 1;
                            ReDrawPath();
                            ReMove();
                        }
                        else if (!GameController.instance.Coin(tmp.col + 1, tmp.row))
                        {
                            DrawPath(Direction.Right);
                            Move(Direction.Right);
                        }
                    }
                }
               
            }
        }
    }

    /// <summary>
    /// Mirror of Left along rows: Up is row + 1, the pushed object's destination is row + 2, and
    /// BackUp handles the Dici bounce.
    /// </summary>
    void Up()
    {
        ButtonSoundController.instane.PlaySound();
        if (GameController.instance.gameState == GameState.InGame)
        {
            GetTarget();
            if (lastPointNumber >= 12)
            {
                // The column must match and row + 1 must equal the last entry's row for the
                // retrace to happen.
                if (tmp.col == path[lastPointNumber - 1].col && tmp.row + 1 == path[lastPointNumber - 1].row)
                {
                    tmp.row += 1;
                    ReDrawPath();
                    ReMove();
                }
            }
            else
            {
                if (!hasTarget)
                {
                    if (lastPointNumber != 0 && (tmp.col == path[lastPointNumber - 1].col && tmp.row + 1 == path[lastPointNumber - 1].row))
                    {
                        tmp.row += 1;
                        ReDrawPath();
                        ReMove();
                    }
                    else if (!GameController.instance.Coin(tmp.col, tmp.row + 1))
                    {
                        DrawPath(Direction.Up);
                        Move(Direction.Up);
                    }
                   
                }
                else
                {
                    if (targetUp != null)
                    {
                        if (targetUp.GetComponent<TileMapPosition>().targrtType == TargetType.Dici)
                        {
                            DrawPath(Direction.Up);
                            Move(Direction.Up);
                            StartCoroutine(BackUp());
                        }
                        else if (targetUp.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GameController.instance.coinDici(tmp.col, tmp.row + 2))
                        {
                            DrawPath(Direction.Up);
                            Move(Direction.Up);
                            targetUp.GetComponent<OtherMove>().Move(Direction.Up);
                            targetUp.GetComponent<TileMapPosition>().col = -1;
                            targetUp.GetComponent<TileMapPosition>().row = -1;
                            targetUp.GetComponent<tk2dSpriteAnimator>().enabled = true;
                            StartCoroutine(DestoryPaoPao(targetUp));
                            GameController.instance.PlayQipao();
                        }
                        else if (!GameController.instance.Coin(tmp.col, tmp.row + 2))
                        {
                            DrawPath(Direction.Up);
                            Move(Direction.Up);
                            targetUp.GetComponent<OtherMove>().Move(Direction.Up);
                        }
                    }
                    else
                    {
                        if (lastPointNumber != 0 && (tmp.col == path[lastPointNumber - 1].col && tmp.row + 1 == path[lastPointNumber - 1].row))
                        {
                            tmp.row += 1;
                            ReDrawPath();
                            ReMove();
                        }
                        else if (!GameController.instance.Coin(tmp.col, tmp.row + 1))
                        {
                            DrawPath(Direction.Up);
                            Move(Direction.Up);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mirror of Left using row - 1, with one extra first check for a Qipao below.
    /// </summary>
    void Down()
    {
        ButtonSoundController.instane.PlaySound();
        if(GameController.instance.gameState == GameState.InGame)
        {
            GetTarget();
            if (lastPointNumber >= 12)
            {
                // Example: the piece is at (2,6) and the last entry is (2,5); 6-1 == 5, so it
                // steps back down.
                if (tmp.col == path[lastPointNumber - 1].col && tmp.row - 1 == path[lastPointNumber - 1].row)
                {
                    tmp.row -= 1;
                    ReDrawPath();
                    ReMove();
                }
            }
            else
            {
                if (!hasTarget)
                {
                    if (lastPointNumber != 0 && (tmp.col == path[lastPointNumber - 1].col && tmp.row - 1 == path[lastPointNumber - 1].row))
                    {
                        tmp.row -= 1;
                        ReDrawPath();
                        ReMove();
                    }
                    else if (!GameController.instance.Coin(tmp.col, tmp.row - 1))
                    {
                        DrawPath(Direction.Down);
                        Move(Direction.Down);
                    }
                    
                }
                else
                {
                    if (targetDown != null)
                    {
                        // If a Qipao is below and GameController.instance.GetTarget reports a
                        // non-Dici object two rows down, this branch is empty and the press has no
                        // effect. Only a Dici there, or nothing there, reaches the branches below.
                        if (targetDown.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GameController.instance.GetTarget(tmp.col, tmp.row - 2) != null && GameController.instance.GetTarget(tmp.col, tmp.row - 2).targrtType != TargetType.Dici)
                        {
                        }
                        else if (targetDown.GetComponent<TileMapPosition>().targrtType == TargetType.Dici)
                        {
                            DrawPath(Direction.Down);
                            Move(Direction.Down);
                            StartCoroutine(BackDown());
                        }
                        else if (targetDown.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GameController.instance.coinDici(tmp.col, tmp.row - 2))
                        {
                            DrawPath(Direction.Down);
                            Move(Direction.Down);
                            targetDown.GetComponent<OtherMove>().Move(Direction.Down);
                            targetDown.GetComponent<TileMapPosition>().col = -1;
                            targetDown.GetComponent<TileMapPosition>().row = -1;
                            targetDown.GetComponent<tk2dSpriteAnimator>().enabled = true;
                            StartCoroutine(DestoryPaoPao(targetDown));
                            GameController.instance.PlayQipao();
                        }
                        else if (!GameController.instance.Coin(tmp.col, tmp.row - 2))
                        {
                            DrawPath(Direction.Down);
                            Move(Direction.Down);
                            targetDown.GetComponent<OtherMove>().Move(Direction.Down);
                        }
                    }
                    else
                    {
                        if (lastPointNumber != 0 && (tmp.col == path[lastPointNumber - 1].col && tmp.row - 1 == path[lastPointNumber - 1].row))
                        {
                            tmp.row -= 1;
                            ReDrawPath();
                            ReMove();
                        }
                        else if (!GameController.instance.Coin(tmp.col, tmp.row - 1))
                        {
                            DrawPath(Direction.Down);
                            Move(Direction.Down);
                        }
                    }
                }
            }
        }
        
    }


    /// <summary>
    /// Creates the segment for the tile being left and records it. The previous direction picks the
    /// template and its z rotation: originDirection when the trail is empty, otherwise the last
    /// entry's dir. Example: previous Left with new Up gives the corner at 180 degrees; previous Up
    /// with new Up gives the straight piece at 90 degrees.
    /// </summary>
    void DrawPath(Direction dir)
    {
        GameObject obj = null;
        // With no earlier step, originDirection decides the segment's shape.
        if (lastPointNumber == 0)
        {
            if(originDirection == Direction.Left)
            {
                if(dir == Direction.Left || dir == Direction.Right)
                {
                    // Straight pieces sit at 0 degrees for horizontal travel and at 90 degrees for
                    // vertical travel, whatever the previous direction.
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
                if(dir == Direction.Up)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
                }
                if(dir == Direction.Down)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
            }
            if (originDirection == Direction.Right)
            {
                if (dir == Direction.Left || dir == Direction.Right)
                {
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
                if (dir == Direction.Up)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                }
                if (dir == Direction.Down)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
            }
            if (originDirection == Direction.Up)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                {
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
                if (dir == Direction.Left)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
                if (dir == Direction.Right)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
            }
            if (originDirection == Direction.Down)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                {
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
                if (dir == Direction.Left)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                }
                if (dir == Direction.Right)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
                }
            }
        }
        else
        {
            // Same rotation table as for the empty trail, keyed by the direction of the last
            // recorded step.
            if(path[lastPointNumber-1].dir == Direction.Left)
            {
                if(dir == Direction.Left || dir == Direction.Right)
                {
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
                if(dir == Direction.Up)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
                }
                if (dir == Direction.Down)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
            }
            if (path[lastPointNumber-1].dir == Direction.Right)
            {
                if (dir == Direction.Left || dir == Direction.Right)
                {
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
                if (dir == Direction.Up)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                }
                if (dir == Direction.Down)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
            }
            if (path[lastPointNumber-1].dir == Direction.Up)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                {
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
                if (dir == Direction.Left)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                }
                if (dir == Direction.Right)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
            }
            if (path[lastPointNumber - 1].dir == Direction.Down)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                {
                    obj = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                }
                if (dir == Direction.Left)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                }
                if (dir == Direction.Right)
                {
                    obj = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
                }
            }
            
        }
        // Each segment is parented under the object named allobject, which is looked up by name on
        // every call.
        obj.transform.SetParent(GameObject.Find("allobject").transform);
        // The stored tile is the one being left, because Move has not changed tmp yet. Every
        // caller runs only when lastPointNumber is below 12, so index 12 is never written.
        path[lastPointNumber] = new Point(tmp.col, tmp.row, obj, dir);
        lastPointNumber++;
    }

    /// <summary>
    /// Changes tmp inside the GetTilePosition argument, so the grid position updates at once and
    /// the 0.4 s iTween heads for the new tile. Example: at (3,2), Left sets col to 2 and tweens to
    /// tile (2,2) plus the (0.2,0.2) offset.
    /// </summary>
    void Move(Direction dir)
    {
        switch (dir)
        {
            case Direction.Left:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col -= 1, tmp.row) + new Vector3(0.2f,0.2f,0), 0.4f);
                break;
            case Direction.Right:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col += 1, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Up:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col, tmp.row += 1) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Down:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col, tmp.row -= 1) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;

        }
    }
    /// <summary>
    /// Every case tweens to the tile held in tmp, so callers update tmp before calling this;
    /// lastdir does not change the destination.
    /// </summary>
    void ReMove()
    {
        switch (lastdir)
        {
            case Direction.Left:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Right:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Up:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Down:
                iTween.MoveTo(this.gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;

        }
    }

    /// <summary>
    /// Pops the newest trail entry, sets lastdir to the direction of the entry now on top, and
    /// destroys the popped segment 0.1 s later. Example: with 3 entries the count drops to 2 and
    /// lastdir becomes path[1].dir; with 1 entry it drops to 0 and lastdir becomes Up.
    /// </summary>
    void ReDrawPath()
    {
        lastPointNumber--;
        // The first two branches both end up reading path[lastPointNumber - 1]; the else runs only
        // when the trail is now empty.
        if(lastPointNumber - 1 > 0)
        {
            lastdir = path[lastPointNumber - 1].dir;
        }
        else if(lastPointNumber-1 == 0)
        {
            lastdir = path[0].dir;
        }
        else
        {
            lastdir = Direction.Up;
        }
        StartCoroutine(HidePath(path[lastPointNumber].point.gameObject));
        // Clearing the slot stops Coin from matching the retracted tile.
        path[lastPointNumber] = null;
    }

    /// <summary>
    /// Delays the segment's destruction by 0.1 s.
    /// </summary>
    IEnumerator HidePath(GameObject go)
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(go);
    }

    /// <summary>
    /// Reports whether any recorded trail tile is at (col,row), scanning all 12 slots and skipping
    /// nulls. The tile the piece stands on is not in the trail until the piece moves off it.
    /// </summary>
    public bool Coin(int col, int row)
    {
        for(int i =0; i <12; i++)
        {
            if(path[i] != null)
            {
                if (path[i].col == col && path[i].row == row)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Asks GameController for an object on each of the four neighbouring tiles and stores it, or
    /// null, for each side. hasTarget ends true exactly when at least one side is non-null, because
    /// the last check resets it when all four are null.
    /// </summary>
    void GetTarget()
    {
        GameObject tar;
        if (GameController.instance.GetTarget(tmp.col + 1, tmp.row, out tar))
        {
            hasTarget = true;
            targetRight = tar;
        }
        else
        {
            targetRight = null;
        }
        if (GameController.instance.GetTarget(tmp.col - 1, tmp.row, out tar))
        {
            hasTarget = true;
            targetLeft = tar;
        }
        else
        {
            targetLeft = null;
        }
        if (GameController.instance.GetTarget(tmp.col, tmp.row + 1, out tar))
        {
            hasTarget = true;
            targetUp = tar;
        }
        else
        {
            targetUp = null;
        }
        if (GameController.instance.GetTarget(tmp.col , tmp.row - 1, out tar))
        {
            hasTarget = true;
            targetDown = tar;
        }
        else
        {
            targetDown = null;
        }
        
        if(targetLeft == null && targetRight == null && targetUp ==null && targetDown == null)
        {
            hasTarget = false;
        }
    }
}
