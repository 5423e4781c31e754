// Part of the UnityEngine texture stand-in (Unity engine, not available here): writes and reads 8-bit RGB/RGBA PNG files, for Texture2D.EncodeToPNG and the textures WWW loads.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	internal static class PngCodec
	{
		static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
		static uint[] s_CrcTable;

		/// <summary>pixels hold rows bottom first, as Unity does; a PNG holds them top first.</summary>
		public static byte[] Encode(int width, int height, Color32[] pixels, bool alpha)
		{
			int bpp = alpha ? 4 : 3;
			byte[] raw = new byte[height * (1 + width * bpp)];
			int k = 0;
			for (int row = 0; row < height; row++)
			{
				raw[k++] = 0; // filter: none
				int y = height - 1 - row;
				for (int x = 0; x < width; x++)
				{
					Color32 c = pixels[y * width + x];
					raw[k++] = c.r; raw[k++] = c.g; raw[k++] = c.b;
					if (alpha) raw[k++] = c.a;
				}
			}
			byte[] idat;
			using (MemoryStream ms = new MemoryStream())
			{
				using (ZLibStream z = new ZLibStream(ms, CompressionLevel.Optimal, true)) z.Write(raw, 0, raw.Length);
				idat = ms.ToArray();
			}
			byte[] ihdr = new byte[13];
			WriteBE(ihdr, 0, (uint)width);
			WriteBE(ihdr, 4, (uint)height);
			ihdr[8] = 8; // bit depth
			ihdr[9] = (byte)(alpha ? 6 : 2); // colour type: RGBA or RGB
			using (MemoryStream png = new MemoryStream())
			{
				png.Write(Signature, 0, Signature.Length);
				WriteChunk(png, "IHDR", ihdr);
				WriteChunk(png, "IDAT", idat);
				WriteChunk(png, "IEND", new byte[0]);
				return png.ToArray();
			}
		}

		/// <summary>Reads a non-interlaced 8-bit RGB or RGBA PNG; null for anything else.</summary>
		public static Color32[] Decode(byte[] data, out int width, out int height)
		{
			width = height = 0;
			if (data == null || data.Length < 8) return null;
			// JPG data, which Unity's Texture2D.LoadImage also reads, fails this signature check,
			// so it gives null here.
			for (int i = 0; i < 8; i++) if (data[i] != Signature[i]) return null;
			int colorType = -1;
			MemoryStream idat = new MemoryStream();
			int p = 8;
			while (p + 8 <= data.Length)
			{
				int len = (int)ReadBE(data, p);
				string type = Encoding.ASCII.GetString(data, p + 4, 4);
				int start = p + 8;
				if (len < 0 || start + len > data.Length) return null;
				if (type == "IHDR")
				{
					width = (int)ReadBE(data, start);
					height = (int)ReadBE(data, start + 4);
					if (data[start + 8] != 8 || data[start + 12] != 0) return null;
					colorType = data[start + 9];
				}
				else if (type == "IDAT") idat.Write(data, start, len);
				else if (type == "IEND") break;
				p = start + len + 4;
			}
			if (colorType != 2 && colorType != 6 || width <= 0 || height <= 0) return null;
			int bpp = colorType == 6 ? 4 : 3;
			int stride = width * bpp;
			byte[] raw = new byte[height * (stride + 1)];
			try
			{
				idat.Position = 0;
				using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress))
				{
					int read = 0, n;
					while (read < raw.Length && (n = z.Read(raw, read, raw.Length - read)) > 0) read += n;
					if (read < raw.Length) return null;
				}
			}
			catch (InvalidDataException) { return null; }
			byte[] prev = new byte[stride], cur = new byte[stride];
			Color32[] pixels = new Color32[width * height];
			for (int row = 0; row < height; row++)
			{
				int o = row * (stride + 1);
				byte filter = raw[o];
				for (int i = 0; i < stride; i++)
				{
					int a = i >= bpp ? cur[i - bpp] : 0, b = prev[i], c = i >= bpp ? prev[i - bpp] : 0;
					int x = raw[o + 1 + i];
					switch (filter)
					{
						case 1: x += a; break;
						case 2: x += b; break;
						case 3: x += (a + b) / 2; break;
						case 4: x += Paeth(a, b, c); break;
					}
					cur[i] = (byte)x;
				}
				int y = height - 1 - row;
				for (int i = 0; i < width; i++)
				{
					int q = i * bpp;
					pixels[y * width + i] = new Color32(cur[q], cur[q + 1], cur[q + 2], bpp == 4 ? cur[q + 3] : (byte)255);
				}
				byte[] t = prev; prev = cur; cur = t;
			}
			return pixels;
		}

		static int Paeth(int a, int b, int c)
		{
			int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
			if (pa <= pb && pa <= pc) return a;
			return pb <= pc ? b : c;
		}

		static void WriteChunk(Stream s, string type, byte[] body)
		{
			byte[] head = new byte[8];
			WriteBE(head, 0, (uint)body.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head, 0, 8);
			s.Write(body, 0, body.Length);
			uint crc = Crc(Crc(0xFFFFFFFFu, head, 4, 4), body, 0, body.Length) ^ 0xFFFFFFFFu;
			byte[] tail = new byte[4];
			WriteBE(tail, 0, crc);
			s.Write(tail, 0, 4);
		}

		static uint Crc(uint crc, byte[] buf, int offset, int count)
		{
			if (s_CrcTable == null)
			{
				uint[] table = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
					table[n] = c;
				}
				s_CrcTable = table;
			}
			for (int i = offset; i < offset + count; i++) crc = s_CrcTable[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
			return crc;
		}

		static void WriteBE(byte[] b, int o, uint v)
		{
			b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v;
		}

		static uint ReadBE(byte[] b, int o)
		{
			return (uint)(b[o] << 24 | b[o + 1] << 16 | b[o + 2] << 8 | b[o + 3]);
		}
	}
}
