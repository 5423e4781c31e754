using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// GIF89a encoder that ImportWorker drives: Start starts the file, AddFrame adds a frame,
/// Finish finishes it. Each frame gets a 256-colour palette from SelfOrganizingMapEncoder;
/// the first frame's is the global colour table, later frames carry a local one. Every frame has
/// the same delay, and its indices are LZW-compressed.
/// </summary>
internal sealed class ImportSink
{
	private const int MinCodeSize = 8;

	private const int MaxCodeBits = 12;

	private const int MaxCodes = 1 << MaxCodeBits;

	private readonly int repeat;

	private readonly int sampleFactor;

	private readonly int delay;

	private Stream stream;

	private bool isFirstFrame;

	/// <summary>
	/// repeat: -1 plays once (no loop extension), 0 loops forever, n loops n times. sampleFactor:
	/// 1 (best palette) to 30 (fastest). frameRate: frames per second, which sets each frame's delay
	/// in hundredths of a second.
	/// </summary>
	internal ImportSink(int repeat, int sampleFactor, int frameRate)
	{
		this.repeat = repeat;
		this.sampleFactor = Mathf.Clamp(sampleFactor, 1, 30);
		delay = frameRate > 0 ? (int)Math.Round(100.0 / frameRate) : 0;
	}

	/// <summary>
	/// Creates the file at path and writes the header.
	/// </summary>
	internal void Start(string path)
	{
		stream = new FileStream(path, FileMode.Create, FileAccess.Write);
		isFirstFrame = true;
		WriteText("GIF89a");
	}

	/// <summary>
	/// Quantizes and writes one frame. The first frame also sets the screen size, the global colour
	/// table and the loop extension.
	/// </summary>
	internal void AddFrame(ImportItem item)
	{
		byte[] rgb = GetTopDownRgb(item);
		SelfOrganizingMapEncoder quantizer = new SelfOrganizingMapEncoder(rgb, rgb.Length, sampleFactor);
		byte[] palette = quantizer.BuildOutputJ();
		byte[] indices = MapPixels(quantizer, rgb);
		if (isFirstFrame)
		{
			// Global colour table present, 8 bits per primary, 256 entries.
			WriteLogicalScreen(item.Width, item.Height, 0xF7);
			stream.Write(palette, 0, palette.Length);
			if (repeat >= 0)
			{
				WriteLoopExtension();
			}
		}
		WriteGraphicControl();
		stream.WriteByte(0x2C);
		WriteShort(0);
		WriteShort(0);
		WriteShort(item.Width);
		WriteShort(item.Height);
		if (isFirstFrame)
		{
			stream.WriteByte(0x00);
		}
		else
		{
			// Local colour table of 256 entries.
			stream.WriteByte(0x87);
			stream.Write(palette, 0, palette.Length);
		}
		WriteImageData(indices);
		isFirstFrame = false;
	}

	/// <summary>
	/// Writes the trailer and closes the file.
	/// </summary>
	internal void Finish()
	{
		if (isFirstFrame)
		{
			// No frame came: an empty screen with no colour table keeps the file valid.
			WriteLogicalScreen(0, 0, 0x00);
		}
		stream.WriteByte(0x3B);
		stream.Dispose();
		stream = null;
	}

	/// <summary>
	/// Textures give rows from the bottom up; a GIF stores them from the top down.
	/// </summary>
	private static byte[] GetTopDownRgb(ImportItem item)
	{
		byte[] rgb = new byte[item.Width * item.Height * 3];
		int k = 0;
		for (int y = item.Height - 1; y >= 0; y--)
		{
			int row = y * item.Width;
			for (int x = 0; x < item.Width; x++)
			{
				Color32 color = item.Data[row + x];
				rgb[k++] = color.r;
				rgb[k++] = color.g;
				rgb[k++] = color.b;
			}
		}
		return rgb;
	}

	/// <summary>
	/// The palette keeps the byte order it was trained on (red, green, blue), so the lookup takes
	/// the channels in that order.
	/// </summary>
	private static byte[] MapPixels(SelfOrganizingMapEncoder quantizer, byte[] rgb)
	{
		byte[] indices = new byte[rgb.Length / 3];
		Dictionary<int, byte> found = new Dictionary<int, byte>();
		for (int i = 0, k = 0; i < indices.Length; i++, k += 3)
		{
			int key = (rgb[k] << 16) | (rgb[k + 1] << 8) | rgb[k + 2];
			byte index;
			if (!found.TryGetValue(key, out index))
			{
				index = (byte)quantizer.FindNearestNeighbourF(rgb[k], rgb[k + 1], rgb[k + 2]);
				found.Add(key, index);
			}
			indices[i] = index;
		}
		return indices;
	}

	private void WriteLogicalScreen(int width, int height, int packed)
	{
		WriteShort(width);
		WriteShort(height);
		stream.WriteByte((byte)packed);
		// Background colour index and pixel aspect ratio.
		stream.WriteByte(0);
		stream.WriteByte(0);
	}

	private void WriteLoopExtension()
	{
		stream.WriteByte(0x21);
		stream.WriteByte(0xFF);
		stream.WriteByte(11);
		WriteText("NETSCAPE2.0");
		stream.WriteByte(3);
		stream.WriteByte(1);
		WriteShort(repeat);
		stream.WriteByte(0);
	}

	private void WriteGraphicControl()
	{
		stream.WriteByte(0x21);
		stream.WriteByte(0xF9);
		stream.WriteByte(4);
		// No disposal, no user input, no transparent colour.
		stream.WriteByte(0);
		WriteShort(delay);
		stream.WriteByte(0);
		stream.WriteByte(0);
	}

	/// <summary>
	/// The LZW code stream in sub-blocks of at most 255 bytes, ended by an empty one.
	/// </summary>
	private void WriteImageData(byte[] indices)
	{
		stream.WriteByte(MinCodeSize);
		byte[] data = Compress(indices);
		for (int i = 0; i < data.Length; i += 255)
		{
			int count = Math.Min(255, data.Length - i);
			stream.WriteByte((byte)count);
			stream.Write(data, i, count);
		}
		stream.WriteByte(0);
	}

	/// <summary>
	/// GIF's LZW: codes start one bit wider than the pixel size, grow to 12 bits as the table fills,
	/// and a full table is cleared and started again. Bits are packed from the low end of each byte.
	/// </summary>
	private static byte[] Compress(byte[] indices)
	{
		LzwWriter writer = new LzwWriter();
		int clearCode = 1 << MinCodeSize;
		int endCode = clearCode + 1;
		Dictionary<int, int> table = new Dictionary<int, int>();
		writer.ResetCodeSize(MinCodeSize + 1);
		writer.NextCode = endCode + 1;
		writer.Write(clearCode);
		if (indices.Length > 0)
		{
			int prefix = indices[0];
			for (int i = 1; i < indices.Length; i++)
			{
				int key = (prefix << 8) | indices[i];
				int code;
				if (table.TryGetValue(key, out code))
				{
					prefix = code;
					continue;
				}
				writer.Write(prefix);
				if (writer.NextCode < MaxCodes)
				{
					table.Add(key, writer.NextCode++);
				}
				else
				{
					table.Clear();
					writer.NextCode = endCode + 1;
					writer.Write(clearCode);
					writer.ResetCodeSize(MinCodeSize + 1);
				}
				prefix = indices[i];
			}
			writer.Write(prefix);
		}
		writer.Write(endCode);
		return writer.ToArray();
	}

	private void WriteShort(int value)
	{
		stream.WriteByte((byte)(value & 0xFF));
		stream.WriteByte((byte)((value >> 8) & 0xFF));
	}

	private void WriteText(string text)
	{
		for (int i = 0; i < text.Length; i++)
		{
			stream.WriteByte((byte)text[i]);
		}
	}

	/// <summary>
	/// Packs codes of the current width. After each code the width grows once the next free code
	/// no longer fits, which is the point a decoder reading the same codes grows it too.
	/// </summary>
	private sealed class LzwWriter
	{
		internal int NextCode;

		private readonly List<byte> bytes = new List<byte>();

		private int codeSize;

		private int maxCode;

		private int bitBuffer;

		private int bitCount;

		internal void ResetCodeSize(int size)
		{
			codeSize = size;
			maxCode = (1 << codeSize) - 1;
		}

		internal void Write(int code)
		{
			bitBuffer |= code << bitCount;
			bitCount += codeSize;
			while (bitCount >= 8)
			{
				bytes.Add((byte)(bitBuffer & 0xFF));
				bitBuffer >>= 8;
				bitCount -= 8;
			}
			if (NextCode > maxCode && codeSize < MaxCodeBits)
			{
				codeSize++;
				maxCode = codeSize == MaxCodeBits ? MaxCodes : (1 << codeSize) - 1;
			}
		}

		internal byte[] ToArray()
		{
			if (bitCount > 0)
			{
				bytes.Add((byte)(bitBuffer & 0xFF));
				bitBuffer = 0;
				bitCount = 0;
			}
			return bytes.ToArray();
		}
	}
}
