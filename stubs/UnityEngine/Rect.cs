// Stand-in for the Unity engine's Rect: x, y, width, height.
namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }
	}
}
