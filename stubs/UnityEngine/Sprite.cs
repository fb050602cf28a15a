// Stand-in for the Unity engine's Sprite: made from a texture; only its name is kept.
namespace UnityEngine
{
	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { name = texture != null ? texture.name : "" };
		}
	}
}
