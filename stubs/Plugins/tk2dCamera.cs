// Stand-in for 2D Toolkit's tk2dCamera: the scene's tk2d camera object, reachable as tk2dCamera.Instance
// (the latest one woken); the Camera itself is a separate component on the same object.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
	static tk2dCamera instance;

	public static tk2dCamera Instance
	{
		get { return instance; }
	}

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}
}
