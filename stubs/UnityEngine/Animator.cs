// Stand-in for the Unity engine's Animator: only switched on and off.
namespace UnityEngine
{
	public class Animator : Behaviour { }
}
