// Stand-in for 2D Toolkit's tk2dUIProgressBar: only its fill value (0 to 1); nothing is drawn.
using UnityEngine;

public class tk2dUIProgressBar : MonoBehaviour
{
	public float Value;
}
