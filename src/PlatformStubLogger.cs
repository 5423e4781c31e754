using System;
using UnityEngine;

// Token: 0x0200346F RID: 13423
internal class PlatformStubLogger : IAdService
{
	// Token: 0x06008726 RID: 34598 RVA: 0x0033032D File Offset: 0x0032E52D
	public void StartSession(string title, uint maxCount, bool showCreate, bool showDelete, Action<SavedGameMetadata, string> callback)
	{
		// Every request here only logs. The callback is never invoked, so a caller waiting on it
		// receives neither metadata nor an error string.
		Debug.LogError(PlatformStubLogger.SdkMissingMessage);
	}

	// Token: 0x06008741 RID: 34625 RVA: 0x0032FB83 File Offset: 0x0032DD83
	public void QueryProducts(Action<SavedGameMetadata[], string> callback)
	{
		Debug.LogError(PlatformStubLogger.SdkMissingMessage);
	}

	// Token: 0x06008743 RID: 34627 RVA: 0x0033032D File Offset: 0x0032E52D
	public void DownloadAsset(SavedGameMetadata savedGame, Action<SavedGameMetadata, byte[], string> callback)
	{
		Debug.LogError(PlatformStubLogger.SdkMissingMessage);
	}

	// Token: 0x0600874D RID: 34637 RVA: 0x0033032D File Offset: 0x0032E52D
	public void ShowRewardedAd(string name, bool prefetch, ResolveCacheHandler resolver, Action<SavedGameMetadata, string> callback)
	{
		Debug.LogError(PlatformStubLogger.SdkMissingMessage);
	}

	// Token: 0x06008764 RID: 34660 RVA: 0x003303F4 File Offset: 0x0032E5F4
	public void UploadData(SavedGameMetadata savedGame, byte[] data, Action<SavedGameMetadata, string> callback)
	{
		// Builds default options only so this overload shares the four-argument path; the options
		// change nothing here, since that overload only logs.
		CacheEntryOptions options = new CacheEntryOptions.CacheEntryOptionsBuilder().Spawn();
		// Delegating keeps both UploadData overloads reporting the same single error, never two.
		this.UploadData(savedGame, data, options, callback);
	}

	// Token: 0x06008779 RID: 34681 RVA: 0x0033032D File Offset: 0x0032E52D
	public void ConsumePurchase(SavedGameMetadata savedGame)
	{
		Debug.LogError(PlatformStubLogger.SdkMissingMessage);
	}

	// Token: 0x0600877B RID: 34683 RVA: 0x0032FCBA File Offset: 0x0032DEBA
	public void UploadData(SavedGameMetadata savedGame, byte[] data, CacheEntryOptions options, Action<SavedGameMetadata, string> callback)
	{
		// The data and options are ignored; nothing is stored.
		Debug.LogError(PlatformStubLogger.SdkMissingMessage);
	}

	// Token: 0x06008787 RID: 34695 RVA: 0x0033032D File Offset: 0x0032E52D
	public void LoadAdUnit(string name, Action<SavedGameMetadata, string> callback)
	{
		Debug.LogError(PlatformStubLogger.SdkMissingMessage);
	}

	// Token: 0x0400997E RID: 39294
	private const string SdkMissingMessage = "SDK missing. Please import Google Play Games plugin for Unity.";
}
