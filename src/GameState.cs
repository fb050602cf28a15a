using UnityEngine;
using System.Collections;

/// <summary>
/// State of a level (GameController.gameState). Only End and Start are ever set. InGame, Game,
/// Playing and Run are the play state under the names MoveController, MoveButton, GonglveMove and
/// YinDaoButton read it by, so a hand moves while the state is Start.
/// </summary>
public enum GameState {
	End, Start, InGame = Start, Game = Start, Playing = Start, Run = Start
}
