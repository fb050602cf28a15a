// Stand-in for the Unity engine's SpriteRenderer: the sprite and its tint as plain state.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}
