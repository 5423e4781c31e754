/*
 * Answers every request of the service interface by writing a single Unity warning and returning
 * at once; by default, the text says the saved game feature is unavailable on this platform. The
 * text comes from one field that the constructor sets and no method changes, so all calls on an
 * instance log the same message. No method calls its callback, returns data or inspects its
 * arguments, so a caller that waits for a callback gets neither a result nor an error string.
 */
using System;

internal class UnsupportedSavedGamesClient : IAdService
{
    /// <summary>
    /// Warning text used only by the parameterless constructor.
    /// </summary>
    const string NotAvailableMessage = "Saved Game feature is not available on this platform.";
    /// <summary>
    /// Assigned once in a constructor and read by every method; it is not readonly, but nothing in
    /// this class reassigns it.
    /// </summary>
    string warningMessage;

    internal UnsupportedSavedGamesClient()
    {
        warningMessage = NotAvailableMessage;
    }

    /// <summary>
    /// Stores whatever the helper returns for message, and that text replaces the default in every
    /// later warning from this instance.
    /// </summary>
    internal UnsupportedSavedGamesClient(string message)
    {
        warningMessage = EasyMobile.Internal.Helper.NullArgumentTest(message);
    }

    /// <summary>
    /// Ignores savedGame, updatedData, updateOptions and callback, so nothing is written and the
    /// callback never runs.
    /// </summary>
    public void CommitUpdate(SavedGameMetadata savedGame, byte[] updatedData, CacheEntryOptions updateOptions, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void OpenWithOptions(string filename, uint expectedVersion, bool createIfNotExist, bool conflictIfMetadataMismatch, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void ReadSavedData(SavedGameMetadata savedGame, System.Action<SavedGameMetadata, byte[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    /// <summary>
    /// The callback never runs, so a caller that builds its list only inside the callback never
    /// shows one.
    /// </summary>
    public void QueryProducts(System.Action<SavedGameMetadata[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void ReadSnapshot(SavedGameMetadata savedGame, System.Action<SavedGameMetadata, byte[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    /// <summary>
    /// Has no callback, so the logged warning is the only sign that nothing was deleted.
    /// </summary>
    public void DeleteSavedGame(SavedGameMetadata savedGame)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void ReadSavedContent(SavedGameMetadata savedGame, System.Action<SavedGameMetadata, byte[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void UploadData(SavedGameMetadata savedGame, byte[] updatedData, CacheEntryOptions updateOptions, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    /// <summary>
    /// The resolver is never invoked, so any conflict-handling logic passed in does not run.
    /// </summary>
    public void OpenSavedGame(string filename, bool prefetchData, ResolveCacheHandler resolver, Action<SavedGameMetadata, string> completedCallback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void OpenSavedGameForRead(string filename, bool prefetchData, ResolveCacheHandler resolver, Action<SavedGameMetadata, string> completedCallback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void LoadAdUnit(string filename, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void StartSession(string filename, uint expectedVersion, bool createIfNotExist, bool conflictIfMetadataMismatch, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void DownloadAsset(SavedGameMetadata savedGame, System.Action<SavedGameMetadata, byte[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void FetchAllSavedGamesAsync(System.Action<SavedGameMetadata[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    /// <summary>
    /// Logs the warning again on each call, so repeated calls produce repeated log lines.
    /// </summary>
    public void ConsumePurchase(SavedGameMetadata savedGame)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void CommitUpdateAsync(SavedGameMetadata savedGame, byte[] updatedData, CacheEntryOptions updateOptions, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void ShowRewardedAd(string filename, bool prefetchData, ResolveCacheHandler resolver, Action<SavedGameMetadata, string> completedCallback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void FetchSavedGameList(System.Action<SavedGameMetadata[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void WriteSnapshotData(SavedGameMetadata savedGame, byte[] updatedData, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void ReadSnapshotAsync(SavedGameMetadata savedGame, System.Action<SavedGameMetadata, byte[], string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void OpenSavedGameAsync(string filename, bool prefetchData, ResolveCacheHandler resolver, Action<SavedGameMetadata, string> completedCallback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    /// <summary>
    /// The compiler picks this overload when no CacheEntryOptions is passed; both UploadData
    /// overloads log the same message and do nothing else.
    /// </summary>
    public void UploadData(SavedGameMetadata savedGame, byte[] updatedData, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void WriteSnapshotBytes(SavedGameMetadata savedGame, byte[] updatedData, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    public void OpenSavedGameSafe(string filename, bool prefetchData, ResolveCacheHandler resolver, Action<SavedGameMetadata, string> completedCallback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }

    /// <summary>
    /// Runs synchronously on the calling thread: the warning is logged before the method returns,
    /// and no task or callback follows.
    /// </summary>
    public void WriteSnapshotAsync(SavedGameMetadata savedGame, byte[] updatedData, System.Action<SavedGameMetadata, string> callback)
    {
        UnityEngine.Debug.LogWarning(warningMessage);
    }
}
