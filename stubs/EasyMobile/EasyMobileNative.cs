// Stand-in for the native "easymobile" library's _ExportGif (native code, not available here): hands the frames on to the game's own GIF encoder (ImportWorker driving ImportSink).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;

internal static class EasyMobileNative
{
    /// <summary>
    /// Each frame pointer addresses a pinned Color32[width * height]. Encodes them into a GIF at
    /// path on a worker, reporting progress and then completion with the export id.
    /// </summary>
    internal static void _ExportGif(int exportId, string path, int width, int height, int loop, int fps, int sampleFac,
        int frameCount, IntPtr[] frames, Action<int, float> progressCallback, Action<int, string> completionCallback)
    {
        int pixelCount = width * height;
        byte[] bytes = new byte[pixelCount * 4];
        List<ImportItem> items = new List<ImportItem>(frames.Length);
        for (int i = 0; i < frames.Length; i++)
        {
            Marshal.Copy(frames[i], bytes, 0, bytes.Length);
            Color32[] pixels = new Color32[pixelCount];
            for (int p = 0; p < pixelCount; p++)
                pixels[p] = new Color32(bytes[p * 4], bytes[p * 4 + 1], bytes[p * 4 + 2], bytes[p * 4 + 3]);
            items.Add(new ImportItem(width, height, pixels));
        }
        ImportSink sink = new ImportSink(loop, sampleFac, fps);
        new ImportWorker(exportId, Thread.CurrentThread.Priority, items, sink, path, progressCallback, completionCallback).LaunchImport();
    }
}
