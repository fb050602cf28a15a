// Stand-in for the Unity engine's SortingLayer: the project's one layer, "Default".
namespace UnityEngine
{
	public struct SortingLayer
	{
		public string name { get; private set; }

		public static SortingLayer[] layers => new[] { new SortingLayer { name = "Default" } };
	}
}
