using System;
using UnityEngine;

/// <summary>
/// A plain data holder with no methods; all its fields are set and read by other code.
/// </summary>
internal class TextureLoadJob
{
	internal int FrameIndex;

	internal RenderTextureSet Target;

	internal Color32[][] PixelBlocks;

	internal string SourcePath;

	internal int RetryCount;

	internal int Generation;

	internal bool IsLoaded;

	internal bool IsCancelled;

	internal float Progress;

	internal Action<RenderTextureSet, float> ProgressChanged;

	internal Action<RenderTextureSet, string> StatusChanged;

	/// <summary>
	/// Fully qualified, because UnityEngine also defines a ThreadPriority type.
	/// </summary>
	internal System.Threading.ThreadPriority Priority;
}
