/*
 * Counts AllGameTime down while the state is Start and calls GameWinOrOver(true) once at zero.
 * Every frame it shows the remaining fraction on the progress bar.
 */
using UnityEngine;

public class TimeController : MonoBehaviour {

	public float AllGameTime;
	private float UseTime;
	private tk2dUIProgressBar tpb;

	private bool isCall = false;
	// Use this for initialization
	void Start () {
		tpb = GetComponent<tk2dUIProgressBar> ();
		UseTime = AllGameTime;
	}

	void Update () {
		if (GameController.instance.gameState == GameState.Start) {
			if (UseTime > 0) {
				UseTime -= Time.deltaTime;
			} else {
				UseTime = 0;
				if (!isCall) {
					GameController.instance.GameWinOrOver (true);

					isCall = true;
				}
			}
		}
		tpb.Value = UseTime / AllGameTime;
	}
}
