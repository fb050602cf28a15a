// Stand-in for the Unity engine's Time: the virtual clock Engine.Frame advances, 60 frames a second.
namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Engine.Now;
		public static float deltaTime => 1f / 60f;
		public static float fixedDeltaTime => 1f / 60f;
	}
}
