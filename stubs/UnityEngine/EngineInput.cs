// Stand-in for the player's touch screen, keys and the native UnitySendMessage: the host feeds input
// through these calls, each of which runs the frames the gesture takes.
using System;

namespace UnityEngine
{
	public static partial class Engine
	{
		/// <summary>Finger down at (x, y) for one frame, up the next frame.</summary>
		public static void Tap(float x, float y)
		{
			Input.Down(new Vector3(x, y, 0));
			Frame();
			Input.Up();
			Frame();
		}

		/// <summary>Finger down at (x1, y1), four moving frames, up at (x2, y2).</summary>
		public static void Swipe(float x1, float y1, float x2, float y2)
		{
			Input.Down(new Vector3(x1, y1, 0));
			Frame();
			for (int i = 1; i <= 4; i++)
			{
				Input.Move(new Vector3(x1 + (x2 - x1) * i / 4f, y1 + (y2 - y1) * i / 4f, 0));
				Frame();
			}
			Input.Up();
			Frame();
		}

		/// <summary>A key (KeyCode name, e.g. "Escape") down for one frame.</summary>
		public static void Key(string keyCodeName)
		{
			if (Enum.TryParse(keyCodeName, true, out KeyCode key)) Input.KeyDown(key);
			else Log("[key] no key " + keyCodeName);
			Frame();
		}

		/// <summary>
		/// A tap on the object: a tk2dButton on it sends its messageName to its targetObject when the finger lifts;
		/// otherwise OnMouseDown and OnMouseDrag on the down frame and OnMouseUp on the up frame. Nothing happens when
		/// the object is inactive or has colliders that are all disabled. Runs two frames.
		/// </summary>
		public static void Press(GameObject go)
		{
			if (go == null || !go.activeInHierarchy)
			{
				Log("[press] " + (go == null ? "null" : go.name) + " is not active");
				return;
			}
			Collider[] colliders = go.GetComponents<Collider>();
			bool blocked = colliders.Length > 0 && Array.TrueForAll(colliders, c => !c.enabled);
			Component button = FindButton(go);
			Camera cam = Camera.main;
			Vector3 at = cam != null ? cam.WorldToScreenPoint(go.transform.position) : new Vector3(Screen.width / 2, Screen.height / 2, 0);
			Input.Down(new Vector3(at.x, at.y, 0));
			if (blocked) Log("[press] " + go.name + ": its collider is disabled");
			else if (button == null)
				InputPhase(() => { go.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver); go.SendMessage("OnMouseDrag", null, SendMessageOptions.DontRequireReceiver); });
			Frame();
			Input.Up();
			if (!blocked && button != null) InputPhase(() => PressButton(button));
			else if (!blocked) InputPhase(() => go.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver));
			Frame();
		}

		static Component FindButton(GameObject go)
		{
			foreach (Component c in go.GetComponents<Component>())
				if (c.GetType().GetField("targetObject") != null && c.GetType().GetField("messageName") != null) return c;
			return null;
		}

		static void PressButton(Component button)
		{
			if (button is Behaviour b && !b.enabled)
			{
				Log("[press] " + button.name + ": button disabled");
				return;
			}
			GameObject target = button.GetType().GetField("targetObject").GetValue(button) as GameObject;
			string message = button.GetType().GetField("messageName").GetValue(button) as string;
			if (target == null || string.IsNullOrEmpty(message))
			{
				Log("[press] " + button.name + ": button has no target or message");
				return;
			}
			target.SendMessage(message);
		}

		/// <summary>As UnitySendMessage: finds the active object by name and sends method(arg) to it now.</summary>
		public static void Send(string objectName, string method, string arg)
		{
			GameObject go = GameObject.Find(objectName);
			if (go == null)
			{
				Log("[send] no active object " + objectName);
				return;
			}
			if (arg == null) go.SendMessage(method);
			else go.SendMessage(method, arg);
		}
	}
}
