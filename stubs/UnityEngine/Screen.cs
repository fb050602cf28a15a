// Stand-in for the Unity engine's Screen: a 1280 x 720 landscape screen.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}
}
