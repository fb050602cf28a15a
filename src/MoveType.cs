using UnityEngine;
using System.Collections;

/// <summary>
/// Whether a falling piece (FreeDown, GLFreeDown) is still sliding to its row.
/// </summary>
public enum MoveType {
	isMove, finishMove
}
