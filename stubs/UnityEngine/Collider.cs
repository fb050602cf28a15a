// Stand-in for the Unity engine's Collider and BoxCollider: a switch that lets an object receive taps (OnMouse*).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }
}
