// Stand-in for UnityEngine.Texture, Texture2D, RenderTexture and Graphics (Unity engine, not available here): textures keep their pixels in memory (row 0 at the bottom, as in Unity); Blit copies, ReadPixels reads the active render texture, EncodeToPNG writes a real PNG. Nothing reaches a GPU.
using System;

namespace UnityEngine
{
	public enum TextureFormat
	{
		Alpha8 = 1,
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0,
		Default = 7
	}

	public enum FilterMode
	{
		Point = 0,
		Bilinear = 1,
		Trilinear = 2
	}

	public enum TextureWrapMode
	{
		Repeat = 0,
		Clamp = 1
	}

	public class Texture : Object
	{
		internal int m_Width;
		internal int m_Height;
		// width * height pixels, bottom row first.
		internal Color32[] m_Pixels;

		internal Texture(int width, int height)
		{
			m_Width = Math.Max(1, width);
			m_Height = Math.Max(1, height);
			m_Pixels = new Color32[m_Width * m_Height];
		}

		public virtual int width { get { return m_Width; } }
		public virtual int height { get { return m_Height; } }

		public TextureWrapMode wrapMode { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public int anisoLevel { get; set; } = 1;

		internal Color32 PixelAt(int x, int y)
		{
			x = Mathf.Clamp(x, 0, m_Width - 1);
			y = Mathf.Clamp(y, 0, m_Height - 1);
			return m_Pixels[y * m_Width + x];
		}
	}

	public class Texture2D : Texture
	{
		readonly TextureFormat m_Format;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : base(width, height)
		{
			// Every pixel starts as zero (black; clear where the format has alpha).
			m_Format = textureFormat;
			if (m_Format == TextureFormat.RGB24)
				for (int i = 0; i < m_Pixels.Length; i++) m_Pixels[i] = new Color32(0, 0, 0, 255);
		}

		// Formats without alpha store it as opaque, as the GPU format would.
		Color32 Stored(Color32 c)
		{
			if (m_Format == TextureFormat.RGB24) c.a = 255;
			return c;
		}

		public Color32[] GetPixels32()
		{
			return (Color32[])m_Pixels.Clone();
		}

		public void SetPixels32(Color32[] colors)
		{
			if (colors == null || colors.Length != m_Pixels.Length) throw new ArgumentException("Array size must be at least width*height");
			for (int i = 0; i < colors.Length; i++) m_Pixels[i] = Stored(colors[i]);
		}

		/// <summary>Copies the rectangle from RenderTexture.active (or the screen, which shows nothing and reads black) to (destX, destY).</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			RenderTexture src = RenderTexture.active;
			int sx = (int)source.x, sy = (int)source.y, w = (int)source.width, h = (int)source.height;
			for (int y = 0; y < h; y++)
			{
				int ty = destY + y;
				if (ty < 0 || ty >= m_Height) continue;
				for (int x = 0; x < w; x++)
				{
					int tx = destX + x;
					if (tx < 0 || tx >= m_Width) continue;
					Color32 c = src == null ? new Color32(0, 0, 0, 255) : src.PixelAt(sx + x, sy + y);
					m_Pixels[ty * m_Width + tx] = Stored(c);
				}
			}
		}

		/// <summary>Nothing to upload: the pixels are already what a reader sees.</summary>
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			return PngCodec.Encode(m_Width, m_Height, m_Pixels, m_Format != TextureFormat.RGB24);
		}

		/// <summary>Replaces size and pixels with a decoded PNG; false (texture unchanged) when the data is not a PNG this can read.</summary>
		public bool LoadImage(byte[] data)
		{
			int w, h;
			Color32[] pixels = PngCodec.Decode(data, out w, out h);
			if (pixels == null) return false;
			m_Width = w;
			m_Height = h;
			m_Pixels = pixels;
			return true;
		}
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : base(width, height) { }

		public RenderTexture(int width, int height, int depth) : base(width, height) { }

		/// <summary>The render texture ReadPixels reads; null is the screen.</summary>
		public static RenderTexture active { get; set; }

		public void DiscardContents()
		{
			Array.Clear(m_Pixels, 0, m_Pixels.Length);
		}

		public void Release()
		{
			Array.Clear(m_Pixels, 0, m_Pixels.Length);
		}
	}

	public static class Graphics
	{
		/// <summary>Copies source into dest, scaled to dest's size (nearest pixel). A null dest is the screen, which shows nothing.</summary>
		public static void Blit(Texture source, RenderTexture dest)
		{
			if (dest == null) return;
			for (int y = 0; y < dest.m_Height; y++)
			{
				for (int x = 0; x < dest.m_Width; x++)
				{
					dest.m_Pixels[y * dest.m_Width + x] = source == null
						? new Color32(0, 0, 0, 255)
						: source.PixelAt(x * source.m_Width / dest.m_Width, y * source.m_Height / dest.m_Height);
				}
			}
		}
	}
}
