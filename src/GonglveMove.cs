/*
 * Moves a piece one tile at a time on a tk2d tile map and lays a trail of segment sprites behind
 * it, storing at most twelve steps in path. Each direction method first refreshes the neighbour
 * targets through GetTarget. It then either backtracks onto the last recorded tile (ReDrawPath
 * then ReMove) or advances (DrawPath then Move), and it may bounce off, pop or push a target on
 * that side. DrawPath must run before Move, because it draws and records at the tile tmp holds
 * before Move changes it. State shared across calls is path, lastPointNumber, the tmp grid
 * position, lastdir and the four cached neighbour targets.
 */
using UnityEngine;
using System.Collections;

public class GonglveMove : MonoBehaviour
{
    /// <summary>
    /// Direction the trail is taken to enter the starting tile. While path is empty, DrawPath uses
    /// it in place of a previous point's direction to pick the first segment's shape and rotation.
    /// </summary>
    public Direction originDirection;
    /// <summary>
    /// Trail steps in order, one per forward move, each holding the tile stepped from, its segment
    /// object and the direction taken from it. Slots at index lastPointNumber and above are always
    /// null.
    /// </summary>
    private Point[] path = new Point[12];
    private tk2dTileMap map;
    private GameObject pathline;
    private GameObject pathbent;
    /// <summary>
    /// True when GetTarget found an object on at least one of the four neighbouring tiles; it goes
    /// back to false only when all four are empty.
    /// </summary>
    private bool hasTarget;
    private GameObject targetLeft;
    private GameObject targetRight;
    private GameObject targetUp;
    private GameObject targetDown;
    /// <summary>
    /// Count of filled path slots and index of the next free one, from 0 to 12.
    /// path[lastPointNumber - 1] is the tile stepped from most recently, which is the tile a
    /// backtrack returns to.
    /// </summary>
    private int lastPointNumber;
    /// <summary>
    /// Grid position of this object. Move and the backtrack branches change col and row at once,
    /// before the 0.4s tween reaches the new tile.
    /// </summary>
    private TileMapPosition tmp;
    /// <summary>
    /// Direction of the step that is last after a backtrack, set by ReDrawPath just before each
    /// ReMove.
    /// </summary>
    private Direction lastdir;
    /// <summary>
    /// Caches the tile map, the straight and bent segment templates looked up by name, and the
    /// TileMapPosition holding this object's cell. DrawPath and the direction methods depend on all
    /// of these.
    /// </summary>
    private void Start()
    {
        map = GameController.instance.map;
        pathline = GameObject.Find("shoubi_dingwei_zhi");
        pathbent = GameObject.Find("shoubi_dingwei_wan");

        tmp = GetComponent<TileMapPosition>();
    }
    /// <summary>
    /// Runs 0.1s after a step left onto a Dici and calls Right. Because the tile just left is the
    /// last path point, Right normally takes a backtrack branch and undoes the step.
    /// </summary>
    IEnumerator BackLeft()
    {
        yield return new WaitForSeconds(0.1f);
        Right();
    }
    /// <summary>
    /// Same bounce as BackLeft, for a step right onto a Dici: it calls Left after 0.1s.
    /// </summary>
    IEnumerator BackRight()
    {
        yield return new WaitForSeconds(0.1f);
        Left();
    }
    /// <summary>
    /// Same bounce for a step up: Down after 0.1s backtracks onto the tile below.
    /// </summary>
    IEnumerator BackUp()
    {
        yield return new WaitForSeconds(0.1f);
        Down();
    }
    /// <summary>
    /// Same bounce for a step down: Up after 0.1s backtracks onto the tile above.
    /// </summary>
    IEnumerator BackDown()
    {
        yield return new WaitForSeconds(0.1f);
        Up();
    }
    /// <summary>
    /// Deactivates a popped Qipao 0.2s after its push and animator were started, rather than
    /// destroying it.
    /// </summary>
    IEnumerator DestoryPaoPao(GameObject go)
    {
        yield return new WaitForSeconds(0.2f);
        go.SetActive(false);
    }
    /// <summary>
    /// Handles one step left, checking these branches in order. With 12 points stored, only a
    /// backtrack is allowed. With no neighbour target, it backtracks or advances. With a target on
    /// the left, it bounces off, pops or pushes it. With targets only on other sides, it acts as if
    /// there were none.
    /// </summary>
    void Left()
    {
        if (GameController.instance.gameState != GameState.Playing)
            return;
        GetTarget();
        // path is full, so DrawPath would need slot 12; only the step back onto path[11] is taken,
        // and any other press does nothing.
        if (lastPointNumber >= 12)
        {
            if (tmp.col - 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
            {
                tmp.col -= 1;
                ReDrawPath();
                ReMove();
            }
        }
        else if (!hasTarget)
        {
            // Stepping onto the last point's tile reverses the previous move. For example, at col
            // 5 after a step right from col 4, path[last] is (4, row), so Left sets col to 4,
            // removes that point and its segment, and tweens back. The lastPointNumber test keeps
            // path[-1] from being read on an empty trail.
            if (lastPointNumber != 0 && tmp.col - 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
            {
                tmp.col -= 1;
                ReDrawPath();
                ReMove();
            }
            else if (!GonglveGameController.instance.Coin(tmp.col - 1, tmp.row))
            {
                // Reached only when the controller's Coin is false for the tile to the left.
                // DrawPath runs first so the segment lands on the tile being left.
                DrawPath(Direction.Left);
                Move(Direction.Left);
            }

        }
        else
        {
            if (targetLeft != null)
            {
                // A Dici is stepped onto, and BackLeft undoes the move 0.1s later, so the trail
                // ends as it was.
                if (targetLeft.GetComponent<TileMapPosition>().targrtType == TargetType.Dici)
                {

                    DrawPath(Direction.Left);
                    Move(Direction.Left);
                    StartCoroutine(BackLeft());
                }
                else if (targetLeft.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GonglveGameController.instance.coinDici(tmp.col - 2, tmp.row))
                {
                    // A Qipao pops only when coinDici is true for the tile two to the left. The
                    // piece then steps in, the Qipao is moved left through OtherMove, given col
                    // and row -1, animated, hidden after 0.2s, and the pop sound is played.
                    DrawPath(Direction.Left);
                    Move(Direction.Left);
                    targetLeft.GetComponent<OtherMove>().Move(Direction.Left);
                    targetLeft.GetComponent<TileMapPosition>().col = -1;
                    targetLeft.GetComponent<TileMapPosition>().row = -1;
                    targetLeft.GetComponent<tk2dSpriteAnimator>().enabled = true;
                    StartCoroutine(DestoryPaoPao(targetLeft));
                    GameController.instance.PlayQipao();
                }
                else
                {
                    // Any other target, or a Qipao whose coinDici check failed, is pushed one tile
                    // left through GLOtherMove together with the piece. This happens only when
                    // Coin is false for the tile two to the left, where the target lands.
                    if (!GonglveGameController.instance.Coin(tmp.col - 2, tmp.row))
                    {
                        DrawPath(Direction.Left);
                        Move(Direction.Left);
                        targetLeft.GetComponent<GLOtherMove>().Move(Direction.Left);
                    }
                }
            }
            else
            {
                // A target exists only on another side, so a left step follows the same
                // backtrack-or-advance rules as the no-target branch.
                if (lastPointNumber != 0 && tmp.col - 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
                {
                    tmp.col -= 1;
                    ReDrawPath();
                    ReMove();
                }
                else if (!GonglveGameController.instance.Coin(tmp.col - 1, tmp.row))
                {
                    DrawPath(Direction.Left);
                    Move(Direction.Left);
                }
            }
        }

    }
    /// <summary>
    /// Mirror of Left with col + 1; the pop and push checks look at col + 2.
    /// </summary>
    void Right()
    {
        if (GameController.instance.gameState != GameState.Playing)
            return;
        GetTarget();
        // As in Left, a full path allows only the step back onto path[11].
        if (lastPointNumber >= 12)
        {
            if (tmp.col + 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
            {
                tmp.col += 1;
                ReDrawPath();
                ReMove();
            }
        }
        else if (!hasTarget)
        {
            if (lastPointNumber != 0 && tmp.col + 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
            {
                tmp.col += 1;
                ReDrawPath();
                ReMove();
            }
            else if (!GonglveGameController.instance.Coin(tmp.col + 1, tmp.row))
            {
                DrawPath(Direction.Right);
                Move(Direction.Right);
            }
        }
        else
        {
            if (targetRight != null)
            {
                // BackRight calls Left 0.1s later, which backtracks onto the tile just left.
                if (targetRight.GetComponent<TileMapPosition>().targrtType == TargetType.Dici)
                {

                    DrawPath(Direction.Right);
                    Move(Direction.Right);
                    StartCoroutine(BackRight());
                }
                else if (targetRight.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GonglveGameController.instance.coinDici(tmp.col + 2, tmp.row))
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
                else
                {
                    // The pushed target lands on col + 2, so that tile must be free by the
                    // controller's Coin.
                    if (!GonglveGameController.instance.Coin(tmp.col + 2, tmp.row))
                    {
                        DrawPath(Direction.Right);
                        Move(Direction.Right);
                        targetRight.GetComponent<GLOtherMove>().Move(Direction.Right);
                    }
                }
            }
            else
            {
                if (lastPointNumber != 0 && tmp.col + 1 == path[lastPointNumber - 1].col && tmp.row == path[lastPointNumber - 1].row)
                {
                    tmp.col += 1;
                    ReDrawPath();
                    ReMove();
                }
                else if (!GonglveGameController.instance.Coin(tmp.col + 1, tmp.row))
                {
                    DrawPath(Direction.Right);
                    Move(Direction.Right);
                }
            }
        }

    }
    /// <summary>
    /// Mirror of Left along rows: Up is row + 1, so the backtrack test looks for the last point at
    /// row + 1, and the pop and push checks use row + 2.
    /// </summary>
    void Up()
    {
        if (GameController.instance.gameState != GameState.Playing)
            return;

        GetTarget();
        if (lastPointNumber >= 12)
        {
            if (tmp.col == path[lastPointNumber - 1].col && tmp.row + 1 == path[lastPointNumber - 1].row)
            {
                tmp.row += 1;
                ReDrawPath();
                ReMove();
            }
        }
        else if (!hasTarget)
        {
            // Backtrack when the last point is directly above; otherwise advance if the
            // controller's Coin is false there.
            if (lastPointNumber != 0 && tmp.col == path[lastPointNumber - 1].col && tmp.row + 1 == path[lastPointNumber - 1].row)
            {
                tmp.row += 1;
                ReDrawPath();
                ReMove();
            }
            else if (!GonglveGameController.instance.Coin(tmp.col, tmp.row + 1))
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
                else if (targetUp.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GonglveGameController.instance.coinDici(tmp.col, tmp.row + 2))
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
                else
                {
                    // The pushed target lands on row + 2, so that tile must be free by the
                    // controller's Coin.
                    if (!GonglveGameController.instance.Coin(tmp.col, tmp.row + 2))
                    {
                        DrawPath(Direction.Up);
                        Move(Direction.Up);
                        targetUp.GetComponent<GLOtherMove>().Move(Direction.Up);
                    }
                }
            }
            else
            {
                if (lastPointNumber != 0 && tmp.col == path[lastPointNumber - 1].col && tmp.row + 1 == path[lastPointNumber - 1].row)
                {
                    tmp.row += 1;
                    ReDrawPath();
                    ReMove();
                }
                else if (!GonglveGameController.instance.Coin(tmp.col, tmp.row + 1))
                {
                    DrawPath(Direction.Up);
                    Move(Direction.Up);
                }
            }
        }

    }
    /// <summary>
    /// Mirror of Up with row - 1 and row - 2. Its target branch adds one extra case ahead of the
    /// others.
    /// </summary>
    void Down()
    {
        if (GameController.instance.gameState != GameState.Playing)
            return;
        GetTarget();
        if (lastPointNumber >= 12)
        {
            if (tmp.col == path[lastPointNumber - 1].col && tmp.row - 1 == path[lastPointNumber - 1].row)
            {
                tmp.row -= 1;
                ReDrawPath();
                ReMove();
            }
        }
        else if (!hasTarget)
        {
            // Backtrack when the last point is directly below; otherwise advance if the
            // controller's Coin is false for row - 1.
            if (lastPointNumber != 0 && tmp.col == path[lastPointNumber - 1].col && tmp.row - 1 == path[lastPointNumber - 1].row)
            {
                tmp.row -= 1;
                ReDrawPath();
                ReMove();
            }
            else if (!GonglveGameController.instance.Coin(tmp.col, tmp.row - 1))
            {
                DrawPath(Direction.Down);
                Move(Direction.Down);
            }
        }
        else
        {
            if (targetDown != null)
            {
                // Only Down has this case. A Qipao below plus any non-Dici target two rows down
                // blocks the move entirely, because this branch is empty. Presence is checked
                // through GonglveGameController, and so is the type.
                if (targetDown.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GonglveGameController.instance.GetTarget(tmp.col, tmp.row - 2) != null && GonglveGameController.instance.GetTarget(tmp.col, tmp.row - 2).targrtType != TargetType.Dici)
                {
                }
                else if (targetDown.GetComponent<TileMapPosition>().targrtType == TargetType.Dici)
                {

                    DrawPath(Direction.Down);
                    Move(Direction.Down);
                    // BackDown calls Up 0.1s later, which backtracks onto the tile just left.
                    StartCoroutine(BackDown());
                }
                else if (targetDown.GetComponent<TileMapPosition>().targrtType == TargetType.Qipao && GonglveGameController.instance.coinDici(tmp.col, tmp.row - 2))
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
                else
                {
                    // The pushed target lands on row - 2, so that tile must be free by the
                    // controller's Coin.
                    if (!GonglveGameController.instance.Coin(tmp.col, tmp.row - 2))
                    {
                        DrawPath(Direction.Down);
                        Move(Direction.Down);
                        targetDown.GetComponent<GLOtherMove>().Move(Direction.Down);
                    }
                }
            }
            else
            {
                if (lastPointNumber != 0 && tmp.col == path[lastPointNumber - 1].col && tmp.row - 1 == path[lastPointNumber - 1].row)
                {
                    tmp.row -= 1;
                    ReDrawPath();
                    ReMove();
                }
                else if (!GonglveGameController.instance.Coin(tmp.col, tmp.row - 1))
                {
                    DrawPath(Direction.Down);
                    Move(Direction.Down);
                }
            }
        }

    }


    /// <summary>
    /// Creates the trail segment on the tile the piece stands on before it moves, and stores it as
    /// the next path point. The shape comes from the previous direction (originDirection when path
    /// is empty, else the last point's dir) and the new one. A step on the same axis gives a
    /// straight piece, rotated 0 for horizontal and 90 for vertical; a turn gives a bent piece
    /// rotated 0, 90, 180 or 270. Both branches use the same table; only the source of the previous
    /// direction differs.
    /// </summary>
    void DrawPath(Direction dir)
    {
        GameObject point = null;
        if (lastPointNumber == 0)
        {
            if (originDirection == Direction.Left)
            {
                if (dir == Direction.Left || dir == Direction.Right)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                if (dir == Direction.Up)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
                if (dir == Direction.Down)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
            }
            if (originDirection == Direction.Right)
            {
                if (dir == Direction.Left || dir == Direction.Right)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                if (dir == Direction.Up)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                if (dir == Direction.Down)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
            }
            if (originDirection == Direction.Up)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                if (dir == Direction.Left)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                if (dir == Direction.Right)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
            }
            if (originDirection == Direction.Down)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                if (dir == Direction.Left)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                if (dir == Direction.Right)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
            }
        }
        else
        {
            if (path[lastPointNumber - 1].dir == Direction.Left)
            {
                if (dir == Direction.Left || dir == Direction.Right)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                // Example: after a step left, turning up uses the bent piece at 180 degrees, and
                // turning down uses it at 90.
                if (dir == Direction.Up)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
                if (dir == Direction.Down)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
            }
            if (path[lastPointNumber - 1].dir == Direction.Right)
            {
                if (dir == Direction.Left || dir == Direction.Right)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                if (dir == Direction.Up)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                if (dir == Direction.Down)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
            }
            if (path[lastPointNumber - 1].dir == Direction.Up)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                if (dir == Direction.Left)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 0))) as GameObject;
                if (dir == Direction.Right)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
            }
            if (path[lastPointNumber - 1].dir == Direction.Down)
            {
                if (dir == Direction.Up || dir == Direction.Down)
                    point = Instantiate(pathline, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 90))) as GameObject;
                if (dir == Direction.Left)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 270))) as GameObject;
                if (dir == Direction.Right)
                    point = Instantiate(pathbent, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), Quaternion.Euler(new Vector3(0, 0, 180))) as GameObject;
            }
        }

        // Segments are parented to the root of this hierarchy, not to this object, so they stay on
        // their tile while the piece tweens away.
        point.transform.SetParent(gameObject.transform.root);
        // Records the tile being left and the direction taken, so a later backtrack recognises
        // this tile and the next DrawPath can choose its shape.
        path[lastPointNumber] = new Point(tmp.col, tmp.row, point, dir);
        // The count reaches 12 after the twelfth forward step, which puts the direction methods
        // into backtrack-only mode.
        lastPointNumber++;
    }
    /// <summary>
    /// Changes tmp by one tile inside the GetTilePosition argument, so the grid position updates at
    /// once. It then tweens the object over 0.4s to that tile plus the same (0.2, 0.2) offset the
    /// segments use.
    /// </summary>
    void Move(Direction dir)
    {
        switch (dir)
        {
            case Direction.Left:
                // Example: at col 5 the compound assignment sets col to 4 and yields 4, so the
                // tween targets tile (4, row).
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col -= 1, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Right:
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col += 1, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Up:
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col, tmp.row += 1) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Down:
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col, tmp.row -= 1) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
        }
    }
    /// <summary>
    /// Tweens to the tile tmp already holds. Every case issues the same call, so callers must
    /// change tmp first; lastdir only decides whether one of the four cases runs.
    /// </summary>
    void ReMove()
    {
        switch (lastdir)
        {
            case Direction.Left:
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Right:
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Up:
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
            case Direction.Down:
                iTween.MoveTo(gameObject, map.GetTilePosition(tmp.col, tmp.row) + new Vector3(0.2f, 0.2f, 0), 0.4f);
                break;
        }
    }
    /// <summary>
    /// Drops the newest path point. Its slot is nulled at once and its segment destroyed 0.1s later
    /// through HidePath, and lastdir becomes the direction of the point that is now last.
    /// </summary>
    void ReDrawPath()
    {
        lastPointNumber -= 1;
        // Trace: from 3 points the count drops to 2 and lastdir becomes path[1].dir. From 2 to 1,
        // the second test gives path[0].dir. From 1 to 0 no point is left, so Up is used.
        if (lastPointNumber - 1 > 0)
            lastdir = path[lastPointNumber - 1].dir;
        else if (lastPointNumber - 1 == 0)
            lastdir = path[0].dir;
        else
            lastdir = Direction.Up;
        StartCoroutine(HidePath(path[lastPointNumber].point.gameObject));
        // Nulling keeps every slot at or above lastPointNumber empty, which lets Coin skip those
        // slots.
        path[lastPointNumber] = null;
    }
    /// <summary>
    /// Destroys a removed trail segment after 0.1s, while the piece tweens back over it.
    /// </summary>
    IEnumerator HidePath(GameObject go)
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(go);
    }
    /// <summary>
    /// Reports whether any recorded trail point sits on (col, row). It scans all 12 slots and skips
    /// nulls, so the count does not matter. The tile the piece stands on is not a path point until
    /// it is left.
    /// </summary>
    public bool Coin(int col, int row)
    {
        for (int i = 0; i < path.Length; i++)
        {
            if (path[i] != null && path[i].col == col && path[i].row == row)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Refreshes the four neighbour caches from GonglveGameController around tmp. Each direction
    /// method calls it first, so tmp must hold the current tile.
    /// </summary>
    void GetTarget()
    {
        GameObject go;
        if (GonglveGameController.instance.GetTarget(tmp.col + 1, tmp.row, out go))
        {
            hasTarget = true;
            targetRight = go;
        }
        else targetRight = null;

        if (GonglveGameController.instance.GetTarget(tmp.col - 1, tmp.row, out go))
        {
            hasTarget = true;
            targetLeft = go;
        }
        else targetLeft = null;

        if (GonglveGameController.instance.GetTarget(tmp.col, tmp.row + 1, out go))
        {
            hasTarget = true;
            targetUp = go;
        }
        else targetUp = null;

        if (GonglveGameController.instance.GetTarget(tmp.col, tmp.row - 1, out go))
        {
            hasTarget = true;
            targetDown = go;
        }
        else targetDown = null;

        // Any hit above sets hasTarget, and only this line clears it, when all four are null; it
        // is never left true with no cached target.
        if (targetLeft == null && targetRight == null && targetUp == null && targetDown == null) hasTarget = false;
    }
}
