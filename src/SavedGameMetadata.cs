/*
 * Describes a saved game through getters and read-only properties that each return a constant and
 * read no state, so every instance gives the same answers and the calls can come in any order.
 * Text members yield null, date-time members yield DateTime.MinValue, and duration members yield
 * fixed millisecond spans. Flag members yield false, except IsUploaded and IsSynced, which yield
 * true. The class has no fields, so nothing a caller does changes what later calls return.
 */
using System;

public class SavedGameMetadata
{
    /// <summary>
    /// Returns null, the default for string, so callers should test it with string.IsNullOrEmpty,
    /// because calling Length or Trim on it throws NullReferenceException.
    /// </summary>
    public string GetFileName()
    {
        return default;
    }

    /// <summary>
    /// Built from 433 ms, so TotalSeconds is 0.433, Ticks is 4,330,000 and ToString() gives
    /// 00:00:00.4330000.
    /// </summary>
    public TimeSpan GetPlayDuration()
    {
        return TimeSpan.FromMilliseconds(433);
    }

    public string GetDeviceName()
    {
        return default;
    }

    public string GetCoverUrl()
    {
        return default;
    }

    /// <summary>
    /// This value is not derived from GetPlayDuration or PlayedTime; the three are separate
    /// constants of 956 ms, 433 ms and zero.
    /// </summary>
    public TimeSpan GetTotalPlayTime()
    {
        return TimeSpan.FromMilliseconds(956);
    }

    /// <summary>
    /// DateTime.MinValue is the smallest value DateTime can hold and has Kind Unspecified, so
    /// subtracting any positive TimeSpan from it throws ArgumentOutOfRangeException.
    /// </summary>
    public DateTime GetCreatedTime()
    {
        return DateTime.MinValue;
    }

    public string GetOwnerId()
    {
        return default;
    }

    public string GetSourceTag()
    {
        return default;
    }

    /// <summary>
    /// Evaluated on every read; it returns null like GetSummaryText and GetMetaText, with no
    /// backing field shared between them.
    /// </summary>
    public string Description => default;

    public DateTime GetModifiedTime()
    {
        return DateTime.MinValue;
    }

    /// <summary>
    /// Equals TimeSpan.Zero, so dividing a double by PlayedTime.TotalSeconds yields infinity or NaN
    /// rather than an exception.
    /// </summary>
    public TimeSpan PlayedTime => TimeSpan.FromMilliseconds(0);

    public DateTime GetSyncTime()
    {
        return DateTime.MinValue;
    }

    public DateTime GetExpiryTime()
    {
        return DateTime.MinValue;
    }

    public DateTime GetCommitTime()
    {
        return DateTime.MinValue;
    }

    public DateTime GetStartTime()
    {
        return DateTime.MinValue;
    }

    public DateTime GetEndTime()
    {
        return DateTime.MinValue;
    }

    public string GetProgressLabel()
    {
        return default;
    }

    public DateTime GetLoadTime()
    {
        return DateTime.MinValue;
    }

    public string GetThumbnailUrl()
    {
        return default;
    }

    public string GetAuthorName()
    {
        return default;
    }

    public string GetSlotLabel()
    {
        return default;
    }

    public string GetRegion()
    {
        return default;
    }

    public string GetLocale()
    {
        return default;
    }

    /// <summary>
    /// Agrees with GetFileName only because both return default; the two read nothing in common.
    /// </summary>
    public string Filename => default;

    public DateTime GetRevisedTime()
    {
        return DateTime.MinValue;
    }

    public string GetChecksum()
    {
        return default;
    }

    public string GetVersionTag()
    {
        return default;
    }

    public bool IsPrivate()
    {
        return default;
    }

    public string GetMimeType()
    {
        return default;
    }

    public TimeSpan GetIdleTime()
    {
        // At 1732 ms, the Seconds component is 1 and the Milliseconds component is 732, while
        // TotalMilliseconds is 1732.
        return TimeSpan.FromMilliseconds(1732);
    }

    /// <summary>
    /// Returns true while GetUploadTime returns DateTime.MinValue, so code that checks this flag
    /// and then formats the upload time gets the minimum date.
    /// </summary>
    public bool IsUploaded()
    {
        return true;
    }

    public DateTime GetUploadTime()
    {
        return DateTime.MinValue;
    }

    public string GetSaveSlot()
    {
        return default;
    }

    public TimeSpan GetSessionLength()
    {
        return TimeSpan.FromMilliseconds(1844);
    }

    public string GetLevelName()
    {
        return default;
    }

    public TimeSpan GetLoadLatency()
    {
        return TimeSpan.FromMilliseconds(297);
    }

    public string GetPlatformTag()
    {
        return default;
    }

    public TimeSpan GetSyncLatency()
    {
        return TimeSpan.FromMilliseconds(740);
    }

    public string GetSummaryText()
    {
        return default;
    }

    public DateTime GetBackupTime()
    {
        return DateTime.MinValue;
    }

    public bool IsConflicted()
    {
        return default;
    }

    public bool IsHidden()
    {
        return default;
    }

    public string GetGameVersion()
    {
        return default;
    }

    public string GetSaveKey()
    {
        return default;
    }

    public string GetHashValue()
    {
        return default;
    }

    /// <summary>
    /// TimeSpan.Compare(GetRetryInterval(), GetTimeout()) returns 1, since 1828 ms exceeds 1425 ms.
    /// </summary>
    public TimeSpan GetRetryInterval()
    {
        return TimeSpan.FromMilliseconds(1828);
    }

    public DateTime GetDeletedTime()
    {
        return DateTime.MinValue;
    }

    public string GetBlobKey()
    {
        return default;
    }

    public string GetContentType()
    {
        return default;
    }

    public string GetBranchName()
    {
        return default;
    }

    public TimeSpan GetWaitTime()
    {
        return TimeSpan.FromMilliseconds(985);
    }

    public string GetSourceUrl()
    {
        return default;
    }

    public DateTime GetAccessTime()
    {
        return DateTime.MinValue;
    }

    public DateTime GetCloseTime()
    {
        return DateTime.MinValue;
    }

    /// <summary>
    /// Equal to GetModifiedTime() and GetRevisedTime(), so ordering saves by any of them gives all
    /// entries the same key and leaves their order to how the sort treats ties.
    /// </summary>
    public DateTime LastModifiedTime => DateTime.MinValue;

    public string GetTitleText()
    {
        return default;
    }

    public string GetTag()
    {
        return default;
    }

    public string GetNotes()
    {
        return default;
    }

    public DateTime GetLastSyncTime()
    {
        return DateTime.MinValue;
    }

    public string GetSeason()
    {
        return default;
    }

    public string GetEpisodeLabel()
    {
        return default;
    }

    public DateTime GetCheckpointTime()
    {
        return DateTime.MinValue;
    }

    public string GetScoreText()
    {
        return default;
    }

    public string GetStageName()
    {
        return default;
    }

    public string GetPlayerName()
    {
        return default;
    }

    public string GetGroupName()
    {
        return default;
    }

    public string GetRank()
    {
        return default;
    }

    public DateTime GetSaveDate()
    {
        return DateTime.MinValue;
    }

    public string GetComment()
    {
        return default;
    }

    public bool IsCloudBacked()
    {
        return default;
    }

    /// <summary>
    /// Null, like GetCoverUrl and GetThumbnailUrl, which are separate constants.
    /// </summary>
    public string CoverImageUrl => default;

    public string GetIconName()
    {
        return default;
    }

    public TimeSpan GetSpawnTime()
    {
        return TimeSpan.FromMilliseconds(1641);
    }

    public string GetAvatarUrl()
    {
        return default;
    }

    public TimeSpan GetCooldown()
    {
        return TimeSpan.FromMilliseconds(1121);
    }

    public string GetStatusText()
    {
        return default;
    }

    public string GetClientId()
    {
        return default;
    }

    public string GetBuildId()
    {
        return default;
    }

    public string GetSceneName()
    {
        return default;
    }

    public string GetCategory()
    {
        return default;
    }

    public string GetSubtitle()
    {
        return default;
    }

    public string GetLabel()
    {
        return default;
    }

    public string GetRegionCode()
    {
        return default;
    }

    public string DeviceName => default;

    public string GetFolderName()
    {
        return default;
    }

    public string GetDescriptor()
    {
        return default;
    }

    /// <summary>
    /// Zero, the same as PlayedTime, and unrelated to the nonzero GetSessionLength of 1844 ms.
    /// </summary>
    public TimeSpan GetElapsedTime()
    {
        return TimeSpan.FromMilliseconds(0);
    }

    public string GetKeyName()
    {
        return default;
    }

    public DateTime GetRecordTime()
    {
        return DateTime.MinValue;
    }

    public string GetPayload()
    {
        return default;
    }

    /// <summary>
    /// False, which matches CoverImageUrl and GetCoverUrl both being null, so a caller that loads
    /// an image only when this flag is set never receives the null URL.
    /// </summary>
    public bool HasCoverImage => default;

    public string GetAliasName()
    {
        return default;
    }

    public string GetNickname()
    {
        return default;
    }

    /// <summary>
    /// True while GetSyncTime and GetLastSyncTime both return DateTime.MinValue.
    /// </summary>
    public bool IsSynced()
    {
        return true;
    }

    public DateTime GetBeginTime()
    {
        return DateTime.MinValue;
    }

    public string GetMetaText()
    {
        return default;
    }

    public bool IsLocked()
    {
        return default;
    }

    /// <summary>
    /// TotalSeconds is 1.425.
    /// </summary>
    public TimeSpan GetTimeout()
    {
        return TimeSpan.FromMilliseconds(1425);
    }

    public string GetUserTag()
    {
        return default;
    }

    public string GetExtraInfo()
    {
        return default;
    }
}
