// Stand-in for the Unity engine's Texture2D: an image of a size, with no pixels kept. LoadImage takes a PNG's
// size; EncodeToPNG gives a blank PNG of the texture's size.
namespace UnityEngine
{
	public class Texture2D : Object
	{
		public int width { get; private set; }
		public int height { get; private set; }

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		/// <summary>False for bytes that are no PNG; the texture then becomes 8 x 8, as Unity's error image.</summary>
		public bool LoadImage(byte[] data)
		{
			if (Png.Size(data, out int w, out int h))
			{
				width = w;
				height = h;
				return true;
			}
			width = height = 8;
			return false;
		}

		public byte[] EncodeToPNG()
		{
			return Png.Blank(width, height);
		}

		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

		public void Apply() { }

		public void Compress(bool highQuality) { }
	}
}
