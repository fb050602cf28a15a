// Stand-in for the Unity engine's Input: one finger (mouse button 0) and key presses, fed by Engine.Tap/Swipe/Key/Press.
// "Down" and "up" flags and GetKeyDown hold for exactly one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static bool held, down, up;
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static int touchCount => held ? 1 : 0;

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		internal static void Down(Vector3 at) { mousePosition = at; held = true; down = true; }
		internal static void Move(Vector3 at) { mousePosition = at; }
		internal static void Up() { held = false; up = true; }
		internal static void KeyDown(KeyCode key) { keysDown.Add(key); }

		internal static void EndFrame()
		{
			down = false;
			up = false;
			keysDown.Clear();
		}
	}
}
