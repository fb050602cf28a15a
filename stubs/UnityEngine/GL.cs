// Stand-in for the Unity engine's GL: nothing is drawn, so clearing does nothing.
namespace UnityEngine
{
	public static class GL
	{
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
	}
}
