// Stand-in for the Unity engine's Renderer and MeshRenderer: draw state only (on/off, sorting).
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }
}
