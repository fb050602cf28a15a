// Stand-in for 2D Toolkit's tk2dButton: its settings only. A press (Engine.Press, when the button is enabled)
// sends messageName to targetObject by SendMessage.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	public float pressedWaitTime = 0.3f;
}
