// Stand-in for the image codec behind Texture2D: writes a real PNG of a blank (black) image and reads
// a PNG's width and height. No pixels are kept.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Blank writes an IHDR for 8-bit RGB, then zlib-compressed rows of a filter byte and three
	/// zero bytes per pixel, with a CRC-32 closing each chunk. Size reads the IHDR width and height
	/// from bytes 16 to 23.
	/// </summary>
	internal static class Png
	{
		static readonly byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

		internal static byte[] Blank(int width, int height)
		{
			MemoryStream png = new MemoryStream();
			png.Write(signature, 0, 8);
			byte[] header = new byte[13];
			BigEndian(header, 0, width);
			BigEndian(header, 4, height);
			header[8] = 8;
			header[9] = 2;
			Chunk(png, "IHDR", header);
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
			{
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
			}
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		/// <summary>The size in the PNG header, or false when the bytes are no PNG.</summary>
		internal static bool Size(byte[] data, out int width, out int height)
		{
			width = height = 0;
			if (data == null || data.Length < 24) return false;
			for (int i = 0; i < 8; i++) if (data[i] != signature[i]) return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] len = new byte[4];
			BigEndian(len, 0, data.Length);
			s.Write(len, 0, 4);
			byte[] body = new byte[4 + data.Length];
			Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
			data.CopyTo(body, 4);
			s.Write(body, 0, body.Length);
			byte[] crc = new byte[4];
			BigEndian(crc, 0, (int)Crc(body));
			s.Write(crc, 0, 4);
		}

		static uint Crc(byte[] bytes)
		{
			uint c = 0xFFFFFFFF;
			foreach (byte b in bytes)
			{
				c ^= b;
				for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
			}
			return c ^ 0xFFFFFFFF;
		}

		static void BigEndian(byte[] buf, int at, int v)
		{
			buf[at] = (byte)(v >> 24);
			buf[at + 1] = (byte)(v >> 16);
			buf[at + 2] = (byte)(v >> 8);
			buf[at + 3] = (byte)v;
		}
	}
}
