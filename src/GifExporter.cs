/*
 * Starts GIF exports on worker threads and passes them to a native exporter. Each export pins
 * every frame's Color32 pixel array so the garbage collector cannot move it, and stores those pins
 * under the export id in a shared static dictionary. It then passes raw frame pointers, the job's
 * size and settings, and progress and completion callbacks to the native call. Native completion
 * raises the static Completed event, then frees that id's pins and removes its entry. The pins
 * must be registered before the native call starts, because the completion callbacks look them up
 * by id.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;
using UnityEngine;
using AOT;

/// <summary>
/// An instance holds one job and exists only to give a worker thread an instance method to run; all
/// shared state and callbacks are static.
/// </summary>
internal class GifExporter
{
    /// <summary>
    /// Read only by the Run methods on the worker thread. Nothing here copies it, so changes made
    /// to the job after the thread starts can be seen by the export.
    /// </summary>
    private TextureLoadJob job;

    internal GifExporter(TextureLoadJob job)
    {
        this.job = job;
    }

    #region Public members

    /// <summary>
    /// Builds a separate exporter for this job, so concurrent threads never share a job field. The
    /// thread takes job.Priority, which must be a ThreadPriority value. It is a foreground thread
    /// by default, so a running export keeps the process alive.
    /// </summary>
    internal static void StartExportPrimary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportPrimary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Same as StartExportPrimary, but runs RunExportSecondary. That method installs OnProgress as
    /// the progress callback if no progress callback is cached yet.
    /// </summary>
    internal static void StartExportSecondary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportSecondary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Runs RunExportTertiary, which reads width and textures through GetWidth() and GetTextures()
    /// rather than through properties.
    /// </summary>
    internal static void StartExportTertiary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportTertiary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Runs RunExportQuaternary on a new thread that has the job's priority.
    /// </summary>
    internal static void StartExportQuaternary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportQuaternary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Starts RunExportTertiary, the same worker method that StartExportTertiary and
    /// StartExportNonary use.
    /// </summary>
    internal static void StartExportQuinary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportTertiary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Starts RunExportPrimary, the same worker method that StartExportPrimary uses.
    /// </summary>
    internal static void StartExportSenary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportPrimary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Runs RunExportSeptenary, which counts frames through Target.ReadTextures().
    /// </summary>
    internal static void StartExportSeptenary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportSeptenary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Runs RunExportOctonary on a new thread that has the job's priority.
    /// </summary>
    internal static void StartExportOctonary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportOctonary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// Starts RunExportTertiary, like StartExportTertiary and StartExportQuinary.
    /// </summary>
    internal static void StartExportNonary(TextureLoadJob job)
    {
        GifExporter exporter = new GifExporter(job);
        Thread thread = new Thread(exporter.RunExportTertiary);
        thread.Priority = job.Priority;
        thread.Start();
    }

    /// <summary>
    /// These nine methods all add to the same static ProgressChanged event, so any one of them will
    /// do. Adding the same handler twice makes it run twice for each progress report.
    /// </summary>
    internal static void AddProgressListener(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressHandler(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressObserver(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressCallback(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressDelegate(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressSubscriber(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressNotifier(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressWatcher(Action<int, float> handler) { ProgressChanged += handler; }
    internal static void AddProgressReporter(Action<int, float> handler) { ProgressChanged += handler; }

    /// <summary>
    /// All seven remove from ProgressChanged. Removing a handler that was never added does nothing,
    /// and if a handler was added twice, one call removes only its last occurrence.
    /// </summary>
    internal static void RemoveProgressListener(Action<int, float> handler) { ProgressChanged -= handler; }
    internal static void RemoveProgressCallback(Action<int, float> handler) { ProgressChanged -= handler; }
    internal static void RemoveProgressNotifier(Action<int, float> handler) { ProgressChanged -= handler; }
    internal static void RemoveProgressDelegate(Action<int, float> handler) { ProgressChanged -= handler; }
    internal static void RemoveProgressSubscriber(Action<int, float> handler) { ProgressChanged -= handler; }
    internal static void RemoveProgressWatcher(Action<int, float> handler) { ProgressChanged -= handler; }
    internal static void RemoveProgressReporter(Action<int, float> handler) { ProgressChanged -= handler; }

    /// <summary>
    /// All ten add to the single static Completed event. Handlers run on whatever thread the native
    /// code uses to report completion, and they run before that export's pins are freed.
    /// </summary>
    internal static void AddCompletionListener(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionHandler(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionNotifier(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionObserver(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionWatcher(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionSubscriber(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionDelegate(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionCallback(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionTarget(Action<int, string> handler) { Completed += handler; }
    internal static void AddCompletionReporter(Action<int, string> handler) { Completed += handler; }

    /// <summary>
    /// All ten remove from Completed, following the same delegate-removal rules as the progress
    /// removers.
    /// </summary>
    internal static void RemoveCompletionListener(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionHandler(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionObserver(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionWatcher(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionSubscriber(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionNotifier(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionReporter(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionDelegate(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionCallback(Action<int, string> handler) { Completed -= handler; }
    internal static void RemoveCompletionTarget(Action<int, string> handler) { Completed -= handler; }

    #endregion

    #region Private members

    /// <summary>
    /// Passes everything straight to the native export. Each entry in frames must be a pinned
    /// pointer to one frame's pixels, and frameCount is passed separately from frames.Length. The
    /// callbacks are handed over as Invoke method groups.
    /// </summary>
    private static void ExportGif(
                                int exportId,
                                string path,
                                int width,
                                int height,
                                int retryCount,
                                int rate,
                                int generation,
                                int frameCount,
                                IntPtr[] frames,
                                ProgressCallback progressCallback,
                                CompletionCallback completionCallback)
        => EasyMobileNative._ExportGif(exportId, path, width, height, retryCount, rate, generation, frameCount, frames, progressCallback.Invoke, completionCallback.Invoke);

    /// <summary>
    /// Maps export id to the pins for that export's frames. It is created lazily by the first Run
    /// method and is only touched under pinnedFramesLock, because Run methods and native callbacks
    /// can work on it from different threads.
    /// </summary>
    private static Dictionary<int, GCHandle[]> pinnedFrames;
    /// <summary>
    /// Guards both the lazy creation of pinnedFrames and every add, lookup and removal.
    /// </summary>
    private static readonly object pinnedFramesLock = new object();

    // Native callbacks
    private delegate void ProgressCallback(int exportId, float progress);
    /// <summary>
    /// Cached once for all exports. The first Run method to run picks the progress method, and
    /// later Run methods skip their own choice because the field is already set. These checks sit
    /// outside any lock.
    /// </summary>
    private static ProgressCallback progressHandler;
    /// <summary>
    /// Raised with (exportId, progress) by each progress method. It is null when there are no
    /// subscribers, and the code checks for that before raising it.
    /// </summary>
    internal static event Action<int, float> ProgressChanged;

    private delegate void CompletionCallback(int exportId, string path);
    /// <summary>
    /// Cached under the same first-one-wins rule as progressHandler, so the completion method
    /// depends on which Run method ran first.
    /// </summary>
    private static CompletionCallback completionHandler;
    /// <summary>
    /// Raised with (exportId, path) before that export's pins are freed.
    /// </summary>
    internal static event Action<int, string> Completed;

    /// <summary>
    /// Runs on the worker thread. It pins frames, registers the pins, installs callbacks if none
    /// are cached, and then calls the native export.
    /// </summary>
    private void RunExportPrimary()
    {
        // FrameIndex serves as the export id. The same value keys pinnedFrames and comes back in
        // both native callbacks.
        int exportId = job.FrameIndex;
        string path = job.SourcePath;
        int width = job.Target.Width;
        int height = job.Target.Height;
        int retryCount = job.RetryCount;
        int rate = job.Target.Layers;
        int generation = job.Generation;
        // frameCount comes from Target.Textures, while the pinned pointers come from
        // job.PixelBlocks, so the two lengths are set independently.
        int frameCount = job.Target.Textures.Length;

        Color32[][] pixelBlocks = job.PixelBlocks;
        // One handle and one address per pixel block. For 3 blocks, pointers[0..2] hold the fixed
        // addresses of blocks 0 to 2.
        GCHandle[] handles = new GCHandle[pixelBlocks.Length];
        IntPtr[] pointers = new IntPtr[pixelBlocks.Length];
        for (int i = 0; i < pixelBlocks.Length; ++i)
        {
            // A pinned handle keeps the array at one address until Free is called. A null block
            // would make Alloc throw before anything is registered.
            handles[i] = GCHandle.Alloc(pixelBlocks[i], GCHandleType.Pinned);
            pointers[i] = handles[i].AddrOfPinnedObject();
        }

        // Registering under the lock lets Run methods on other threads and completion callbacks
        // share the dictionary.
        lock (pinnedFramesLock)
        {
            if (pinnedFrames == null)
                pinnedFrames = new Dictionary<int, GCHandle[]>();
            // Dictionary.Add throws ArgumentException if another export with the same id has not
            // completed yet.
            pinnedFrames.Add(exportId, handles);
        }

        // Fills in the callback only if none is cached. OnProgressPrimary is used only when this
        // method is the first to set it.
        if (progressHandler == null)
            progressHandler = new ProgressCallback(OnProgressPrimary);
        if (completionHandler == null)
            completionHandler = new CompletionCallback(OnCompleted);
        // Handles must already be in pinnedFrames at this point, because the completion callback
        // indexes the dictionary by exportId and throws KeyNotFoundException if the entry is
        // missing.
        ExportGif(
                    exportId,
                    path,
                    width,
                    height,
                    retryCount,
                    rate,
                    generation,
                    frameCount,
                    pointers,
                    progressHandler,
                    completionHandler);
    }

    /// <summary>
    /// Same steps as RunExportPrimary. Its first-use choices are OnProgress and OnCompleted.
    /// </summary>
    private void RunExportSecondary()
    {
        int exportId = job.FrameIndex;
        string path = job.SourcePath;
        int width = job.Target.Width;
        int height = job.Target.Height;
        int retryCount = job.RetryCount;
        int rate = job.Target.Layers;
        int generation = job.Generation;
        int frameCount = job.Target.Textures.Length;

        Color32[][] pixelBlocks = job.PixelBlocks;
        GCHandle[] handles = new GCHandle[pixelBlocks.Length];
        IntPtr[] pointers = new IntPtr[pixelBlocks.Length];
        for (int i = 0; i < pixelBlocks.Length; ++i)
        {
            handles[i] = GCHandle.Alloc(pixelBlocks[i], GCHandleType.Pinned);
            pointers[i] = handles[i].AddrOfPinnedObject();
        }

        lock (pinnedFramesLock)
        {
            if (pinnedFrames == null)
                pinnedFrames = new Dictionary<int, GCHandle[]>();
            pinnedFrames.Add(exportId, handles);
        }

        if (progressHandler == null)
            progressHandler = new ProgressCallback(OnProgress);
        if (completionHandler == null)
            completionHandler = new CompletionCallback(OnCompleted);
        ExportGif(
                    exportId,
                    path,
                    width,
                    height,
                    retryCount,
                    rate,
                    generation,
                    frameCount,
                    pointers,
                    progressHandler,
                    completionHandler);
    }

    /// <summary>
    /// Same pin, register and export steps as RunExportPrimary, but it reads width and textures
    /// through method calls.
    /// </summary>
    private void RunExportTertiary()
    {
        int exportId = job.FrameIndex;
        string path = job.SourcePath;
        // Width comes from GetWidth() and height from the Height property.
        int width = job.Target.GetWidth();
        int height = job.Target.Height;
        int retryCount = job.RetryCount;
        int rate = job.Target.Layers;
        int generation = job.Generation;
        // frameCount is the length of the array that GetTextures() returns.
        int frameCount = job.Target.GetTextures().Length;

        Color32[][] pixelBlocks = job.PixelBlocks;
        GCHandle[] handles = new GCHandle[pixelBlocks.Length];
        IntPtr[] pointers = new IntPtr[pixelBlocks.Length];
        for (int i = 0; i < pixelBlocks.Length; ++i)
        {
            handles[i] = GCHandle.Alloc(pixelBlocks[i], GCHandleType.Pinned);
            pointers[i] = handles[i].AddrOfPinnedObject();
        }

        lock (pinnedFramesLock)
        {
            if (pinnedFrames == null)
                pinnedFrames = new Dictionary<int, GCHandle[]>();
            pinnedFrames.Add(exportId, handles);
        }

        if (progressHandler == null)
            progressHandler = new ProgressCallback(OnProgress);
        // OnCompletedTertiary becomes the shared completion callback only if this is the first Run
        // method to set it.
        if (completionHandler == null)
            completionHandler = new CompletionCallback(OnCompletedTertiary);
        ExportGif(
                    exportId,
                    path,
                    width,
                    height,
                    retryCount,
                    rate,
                    generation,
                    frameCount,
                    pointers,
                    progressHandler,
                    completionHandler);
    }

    /// <summary>
    /// Same steps as RunExportPrimary. Its first-use choices are OnProgressQuaternary and
    /// OnCompletedShared.
    /// </summary>
    private void RunExportQuaternary()
    {
        int exportId = job.FrameIndex;
        string path = job.SourcePath;
        int width = job.Target.Width;
        int height = job.Target.Height;
        int retryCount = job.RetryCount;
        int rate = job.Target.Layers;
        int generation = job.Generation;
        int frameCount = job.Target.Textures.Length;

        Color32[][] pixelBlocks = job.PixelBlocks;
        GCHandle[] handles = new GCHandle[pixelBlocks.Length];
        IntPtr[] pointers = new IntPtr[pixelBlocks.Length];
        for (int i = 0; i < pixelBlocks.Length; ++i)
        {
            handles[i] = GCHandle.Alloc(pixelBlocks[i], GCHandleType.Pinned);
            pointers[i] = handles[i].AddrOfPinnedObject();
        }

        lock (pinnedFramesLock)
        {
            if (pinnedFrames == null)
                pinnedFrames = new Dictionary<int, GCHandle[]>();
            pinnedFrames.Add(exportId, handles);
        }

        if (progressHandler == null)
            progressHandler = new ProgressCallback(OnProgressQuaternary);
        if (completionHandler == null)
            completionHandler = new CompletionCallback(OnCompletedShared);
        ExportGif(
                    exportId,
                    path,
                    width,
                    height,
                    retryCount,
                    rate,
                    generation,
                    frameCount,
                    pointers,
                    progressHandler,
                    completionHandler);
    }

    /// <summary>
    /// Same steps as RunExportPrimary, except that it counts frames through ReadTextures().
    /// </summary>
    private void RunExportSeptenary()
    {
        int exportId = job.FrameIndex;
        string path = job.SourcePath;
        int width = job.Target.Width;
        int height = job.Target.Height;
        int retryCount = job.RetryCount;
        int rate = job.Target.Layers;
        int generation = job.Generation;
        // frameCount is the length of whatever array ReadTextures() returns for this call.
        int frameCount = job.Target.ReadTextures().Length;

        Color32[][] pixelBlocks = job.PixelBlocks;
        GCHandle[] handles = new GCHandle[pixelBlocks.Length];
        IntPtr[] pointers = new IntPtr[pixelBlocks.Length];
        for (int i = 0; i < pixelBlocks.Length; ++i)
        {
            handles[i] = GCHandle.Alloc(pixelBlocks[i], GCHandleType.Pinned);
            pointers[i] = handles[i].AddrOfPinnedObject();
        }

        lock (pinnedFramesLock)
        {
            if (pinnedFrames == null)
                pinnedFrames = new Dictionary<int, GCHandle[]>();
            pinnedFrames.Add(exportId, handles);
        }

        if (progressHandler == null)
            progressHandler = new ProgressCallback(OnProgress);
        // OnCompletedSeptenary becomes the shared completion callback only if this is the first
        // Run method to set it.
        if (completionHandler == null)
            completionHandler = new CompletionCallback(OnCompletedSeptenary);
        ExportGif(
                    exportId,
                    path,
                    width,
                    height,
                    retryCount,
                    rate,
                    generation,
                    frameCount,
                    pointers,
                    progressHandler,
                    completionHandler);
    }

    /// <summary>
    /// Same steps as RunExportPrimary. Its first-use choices are OnProgressOctonary and
    /// OnCompletedShared.
    /// </summary>
    private void RunExportOctonary()
    {
        int exportId = job.FrameIndex;
        string path = job.SourcePath;
        int width = job.Target.Width;
        int height = job.Target.Height;
        int retryCount = job.RetryCount;
        int rate = job.Target.Layers;
        int generation = job.Generation;
        int frameCount = job.Target.Textures.Length;

        Color32[][] pixelBlocks = job.PixelBlocks;
        GCHandle[] handles = new GCHandle[pixelBlocks.Length];
        IntPtr[] pointers = new IntPtr[pixelBlocks.Length];
        for (int i = 0; i < pixelBlocks.Length; ++i)
        {
            handles[i] = GCHandle.Alloc(pixelBlocks[i], GCHandleType.Pinned);
            pointers[i] = handles[i].AddrOfPinnedObject();
        }

        lock (pinnedFramesLock)
        {
            if (pinnedFrames == null)
                pinnedFrames = new Dictionary<int, GCHandle[]>();
            pinnedFrames.Add(exportId, handles);
        }

        if (progressHandler == null)
            progressHandler = new ProgressCallback(OnProgressOctonary);
        if (completionHandler == null)
            completionHandler = new CompletionCallback(OnCompletedShared);
        ExportGif(
                    exportId,
                    path,
                    width,
                    height,
                    retryCount,
                    rate,
                    generation,
                    frameCount,
                    pointers,
                    progressHandler,
                    completionHandler);
    }

    /// <summary>
    /// Static and marked MonoPInvokeCallback so native code can call it under AOT compilation. It
    /// notifies subscribers first, then releases the pins for this export id.
    /// </summary>
    [MonoPInvokeCallback(typeof(CompletionCallback))]
    private static void OnCompleted(int exportId, string path)
    {
        // Runs before the pins are freed, so subscribers still see pinned frames. If a subscriber
        // throws, the freeing below does not run.
        if (Completed != null)
            Completed(exportId, path);

        // Looking up an id that is not registered throws KeyNotFoundException. Each handle is
        // freed once before the entry is removed.
        lock (pinnedFramesLock)
        {
            // Deallocate resources
            foreach (var item in pinnedFrames[exportId])
                item.Free();

            // Removing the id lets a later export register the same id again without Add throwing.
            pinnedFrames.Remove(exportId);
        }
    }

    /// <summary>
    /// Does the same as OnCompleted: it raises Completed, then frees and removes this export's pins
    /// under the lock.
    /// </summary>
    [MonoPInvokeCallback(typeof(CompletionCallback))]
    private static void OnCompletedShared(int exportId, string path)
    {
        if (Completed != null)
            Completed(exportId, path);

        lock (pinnedFramesLock)
        {
            // Deallocate resources
            foreach (var item in pinnedFrames[exportId])
                item.Free();

            pinnedFrames.Remove(exportId);
        }
    }

    /// <summary>
    /// Does the same as OnCompleted, but frees the handles with an indexed loop.
    /// </summary>
    [MonoPInvokeCallback(typeof(CompletionCallback))]
    private static void OnCompletedTertiary(int exportId, string path)
    {
        if (Completed != null)
            Completed(exportId, path);

        lock (pinnedFramesLock)
        {
            // Deallocate resources
            GCHandle[] handles = pinnedFrames[exportId];
            // The loop uses index access because GCHandle is a struct. Free here acts on each
            // stored handle.
            for (int i = 0; i < handles.Length; i++)
                handles[i].Free();

            pinnedFrames.Remove(exportId);
        }
    }

    /// <summary>
    /// Does the same as OnCompletedTertiary: it raises Completed, then frees and removes this
    /// export's pins under the lock.
    /// </summary>
    [MonoPInvokeCallback(typeof(CompletionCallback))]
    private static void OnCompletedSeptenary(int exportId, string path)
    {
        if (Completed != null)
            Completed(exportId, path);

        lock (pinnedFramesLock)
        {
            // Deallocate resources
            GCHandle[] handles = pinnedFrames[exportId];
            for (int i = 0; i < handles.Length; i++)
                handles[i].Free();

            pinnedFrames.Remove(exportId);
        }
    }

    /// <summary>
    /// Forwards each native progress report to ProgressChanged on the calling thread. It does
    /// nothing when there are no subscribers.
    /// </summary>
    [MonoPInvokeCallback(typeof(ProgressCallback))]
    private static void OnProgress(int exportId, float progress)
    {
        if (ProgressChanged != null)
            ProgressChanged(exportId, progress);
    }

    /// <summary>
    /// Does the same forwarding as OnProgress.
    /// </summary>
    [MonoPInvokeCallback(typeof(ProgressCallback))]
    private static void OnProgressPrimary(int exportId, float progress)
    {
        if (ProgressChanged != null)
            ProgressChanged(exportId, progress);
    }

    /// <summary>
    /// Does the same forwarding as OnProgress, and has no MonoPInvokeCallback attribute.
    /// </summary>
    private static void OnProgressQuaternary(int exportId, float progress)
    {
        if (ProgressChanged != null)
            ProgressChanged(exportId, progress);
    }

    /// <summary>
    /// Does the same forwarding as OnProgress, and has no MonoPInvokeCallback attribute.
    /// </summary>
    private static void OnProgressOctonary(int exportId, float progress)
    {
        if (ProgressChanged != null)
            ProgressChanged(exportId, progress);
    }

    #endregion
}
