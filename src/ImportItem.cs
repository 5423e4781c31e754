using UnityEngine;

/// <summary>
/// One frame for ImportSink: its size and pixels as a texture gives them (GetPixels32: rows from
/// the bottom up, width * height entries).
/// </summary>
internal sealed class ImportItem
{
	internal int Width;

	internal int Height;

	internal Color32[] Data;

	internal ImportItem(int width, int height, Color32[] data)
	{
		Width = width;
		Height = height;
		Data = data;
	}
}
