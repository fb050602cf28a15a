using UnityEngine;
using System.Collections;

/// <summary>
/// Kind of a board piece (TileMapPosition.targrtType).
/// </summary>
public enum TargetType {
	Dici,	// spike
	Qipao,	// bubble
	Taoxin,	// heart
	Luosi	// screw
}
