/// <summary>
/// Declares the shared contracts and plain data that the game's other code passes around: view and
/// HUD interfaces, ad, store, save and notification services, audio ids, and tables of constant
/// keys and tuning numbers. Nothing here has a method body, so behaviour lives entirely in
/// whichever classes implement these interfaces. Most state is carried by value in small structs,
/// while GameBalance also keeps static mutable counters that any code in the program can read or
/// change. Enums without explicit values number their members 0, 1, 2 in order, so the first member
/// is what a zero-initialized field holds.
/// </summary>
public interface IItemView {
    void EnableIconItem(int itemId);
    void DisableIconItem();
    void EnableIconBack();
    void DisableIconBack();
    void EnableOutline(int level, int itemId);
    void DisableOutline();
    void SetInfo(int level, int itemId);
    void SetState(bool state);
    void Enable();
    void Disable();
}
/// <summary>
/// Handler type for language-change notifications; the manager that raised the change is passed in
/// so a handler can read the new language from it.
/// </summary>
public delegate void LanguageChangedHandler(global::SmartLocalization.LanguageManager languageManager);
/// <summary>
/// Slot identifiers are stored as decimal digit strings, not ints; they are declared out of numeric
/// order, which does not affect their values.
/// </summary>
public static class SlotIds {
    public const string Slot3Id = "3";
    public const string Slot4Id = "4";
    public const string Slot5Id = "5";
    public const string Slot6Id = "6";
    public const string Slot1Id = "1";
    public const string Slot2Id = "2";
}
public enum PushProvider {
    None,
    OneSignal
}
/// <summary>
/// String constants used as save-key parts; prefixes are meant to have an identifier appended,
/// while the Format entries go through string.Format.
/// </summary>
public static class PrefKeys {
    public const string UserLevelPrefix = "userlevel_";
    public const string BuildLevelPrefix = "buildlevel_";
    public const string DiamondPrefix = "diamond_";
    public const string ShowBannerKey = "show_banner";
    public const string TotalRewardedKey = "total_rewarded";
    public const string TotalRewardedAdMobKey = "total_rewarded_admob";
    public const string TotalRewardedUnityAdsKey = "total_rewarded_unityads";
    public const string ShowRewardedPrefix = "show_rewarded_";
    public const string ShowInterstitialKey = "show_interstitial";
    public const string ShowStartAdKey = "show_startad";
    public const string MainSceneName = "mainscene";
    public const string BuyPrefix = "buy_";
    public const string LevelPrefix = "level_";
    public const string RewardedAdSkippedKey = "RewardedAdSkipped";
    /// <summary>
    /// With string.Format, an argument of 3 gives "UnlockWork_3"; the Cash and Diamond variants
    /// follow the same single-placeholder pattern.
    /// </summary>
    public const string UnlockWorkFormat = "UnlockWork_{0}";
    public const string UnlockWorkCashFormat = "UnlockWorkCash_{0}";
    public const string UnlockWorkDiamondFormat = "UnlockWorkDiamond_{0}";
    /// <summary>
    /// Takes two arguments in order, so string.Format(WorkItemLevelFormat, 2, 5) yields
    /// "WorkItemLv_2_5"; swapping them produces a different key.
    /// </summary>
    public const string WorkItemLevelFormat = "WorkItemLv_{0}_{1}";
    public const string TransportLevelFormat = "TransportLv_{0}";
    public const string MarketLevelFormat = "MarketLv_{0}";
}
/// <summary>
/// Value type, so assigning or passing it copies both coordinates instead of sharing them.
/// </summary>
public struct GridPosition {
    public int X;
    public int Y;
}
/// <summary>
/// Members take 0 through 5 in declaration order, so AdMob is 2 and Heyzap is 4.
/// </summary>
public enum AdNetwork {
    None,
    AdColony,
    AdMob,
    Chartboost,
    Heyzap,
    UnityAds
}
/// <summary>
/// Groups the numbers for one production level; being a struct, edits to a copy do not reach the
/// stored original.
/// </summary>
public struct ProductionTier {
    public int Level;
    public float Rate;
    public int Count;
    public float Multiplier;
    public int Capacity;
    public int Cost;
}
/// <summary>
/// The explicit values match AdNetwork's numbering, so casting between the two enums keeps AdMob as
/// AdMob (2) and Heyzap as Heyzap (4); a new member here needs a value that agrees with AdNetwork.
/// </summary>
public enum RewardAdNetwork {
    None,
    AdMob = 2,
    Heyzap = 4
}
internal delegate void MessageHandler(string data);
/// <summary>
/// Has no None member, so a zero-initialized StoreName reads as GooglePlay rather than
/// NotSpecified.
/// </summary>
public enum StoreName {
    GooglePlay,
    AmazonAppStore,
    SamsungApps,
    NotSpecified
}
public enum ProductType2 {
    Consumable,
    NonConsumable,
    Subscription
}
public struct SlotAnchor {
    public int SlotIndex;
    public global::UnityEngine.Transform Anchor;
}
public interface IViewControl {
    void ForwardFocus(bool focus);
    void ForwardPause(bool paused);
    void ForwardQuit();
}
public interface IHudController {
    void DisableHud();
    void EnableHud();
}
public interface IEffectHandle {
    void Register(int id);
    void Stop();
    void UnRegister();
    void EnableFx();
    void DisableFx();
    global::UnityEngine.Transform GetTransform();
}
public enum CacheReadMode {
    ReadCacheOrNetwork,
    ReadNetworkOnly
}
public static class RewardDefinitions {
    public enum RewardKind {
        X5RewardCoins,
        Diamonds,
        SpeedUp,
        Box,
        Cash
    }
}
public enum AdProvider2 {
    None,
    AdColony,
    AdMob,
    Chartboost,
    Heyzap,
    UnityAds
}
/// <summary>
/// Carries a user's identity and token together by value; copies of the struct keep the token they
/// were made with.
/// </summary>
public struct LoginSession {
    public string UserId;
    public string UserName;
    public string Email;
    public string Token;
    public bool IsVerified;
}
/// <summary>
/// Given a base and a remote copy, each as metadata plus raw bytes, the handler returns which one
/// to keep as a ConfigSource value.
/// </summary>
public delegate ConfigSource ResolveCacheHandler(SavedGameMetadata baseGame, byte[] baseData, SavedGameMetadata remoteGame, byte[] remoteData);
/// <summary>
/// Exposes message and error events together with success and failure callbacks that take the raw
/// string data.
/// </summary>
internal interface IMessageSource {
    event global::System.Action<NotificationEventArgs> MessageReceived;
    event global::System.Action<NotificationErrorArgs> ErrorRaised;
    string ChannelId {
        get;
    }
    MessageHandler SuccessCallback {
        get;
    }
    MessageHandler FailureCallback {
        get;
    }
}
public enum AdType {
    Banner,
    Interstitial,
    Rewarded
}
/// <summary>
/// The zero value is UseBase, so a resolver that returns default(ConfigSource) keeps the base copy.
/// </summary>
public enum ConfigSource {
    UseBase,
    UseRemote
}
/// <summary>
/// Sequential layout with Pack = 1 lays the fields out in declaration order with no padding, so
/// reordering or inserting a field changes the byte layout that native code sees.
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
public struct NotificationPayload {
    /// <summary>
    /// ByValTStr stores each string inline as a fixed 50-character buffer that includes the
    /// terminator, so longer text is cut short when marshalled.
    /// </summary>
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 50)]
    public string Title;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 50)]
    public string Message;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 50)]
    public string ChannelId;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 50)]
    public string SoundName;
    /// <summary>
    /// I1 marshals each bool as a single byte instead of the default four-byte form, which keeps
    /// the twelve flags at twelve bytes.
    /// </summary>
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool ShowAlert;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool ShowBadge;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool PlaySound;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool Vibrate;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsRepeating;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsSilent;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsUrgent;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsLocal;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsScheduled;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsHighPriority;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsCancelable;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I1)]
    public bool IsVisible;
    /// <summary>
    /// I4 fixes each int at four bytes; with the default ANSI character set the whole struct
    /// marshals to 4×50 + 12×1 + 5×4 = 232 bytes.
    /// </summary>
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]
    public int Id;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]
    public int Hour;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]
    public int Minute;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]
    public int Second;
    [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.I4)]
    public int Weekday;
}
/// <summary>
/// The zero value None is what an unset role field holds.
/// </summary>
public enum CharacterRole {
    None,
    Mystery,
    Player,
    Steward
}
/// <summary>
/// The const members are compiled into every caller, so changing one needs those callers rebuilt;
/// the static int fields are shared mutable state with no synchronization here.
/// </summary>
public static class GameBalance {
    public const int MaxSlots = 4;
    /// <summary>
    /// These counters start at zero and are visible to, and writable by, any code in the program.
    /// </summary>
    public static int WorkerCount;
    public static int TransportCount;
    public static int MarketCount;
    public static int CashTotal;
    public static int CollectedBoxes;
    public static int SpeedUpCharges;
    /// <summary>
    /// 720 degrees is two full turns.
    /// </summary>
    public const float SpinAngle = 720f;
    public const int SpinDuration = 180;
    public const int MinPlayers = 2;
    public const int MaxRetries = 5;
    /// <summary>
    /// 14400 seconds equals 4 × 3600, four hours.
    /// </summary>
    public const int FourHoursSeconds = 14400;
    public const float SpeedMultiplier = 3.33f;
    public const float QuarterTurnDegrees = 90f;
    public const float FiveMinutesSeconds = 300f;
    public const int DoubleBonusFactor = 2;
    public const int QuadrupleFactor = 4;
    public const int TwoMinutesSeconds = 120;
    public const int TenMinutesSeconds = 600;
    public const int TripleFactor = 3;
    public const int TwoMinutesDelay = 120;
    public const int TripleFactorAlt = 3;
    public const int TwoMinutesCooldown = 120;
    public const int TwoMinutesInterval = 120;
    public const float MinOffset = 0f;
    public const float MaxOffset = 2f;
    public const int MaxDailyRewards = 10000;
    public const int MaxPopupCount = 5;
}
/// <summary>
/// SizeMode uses the top-level LayoutMode enum; Play defaults to no delay and looping, so
/// Play(target) starts at once and repeats.
/// </summary>
public interface IPlayable {
    global::LayoutMode SizeMode {
        get;
        set;
    }
    void Play(RenderTextureSet target, float delay = 0f, bool loop = true);
    void Pause();
    void Resume();
    void Stop();
}
public enum ResultStatus {
    Success,
    Warning,
    Error
}
/// <summary>
/// Every callback pairs the metadata with a string, and DownloadAsset also hands back the bytes it
/// fetched.
/// </summary>
public interface IAdService {
    void LoadAdUnit(string name, global::System.Action<SavedGameMetadata, string> callback);
    void ShowRewardedAd(string name, bool useCache, ResolveCacheHandler resolver, global::System.Action<SavedGameMetadata, string> completed);
    void DownloadAsset(SavedGameMetadata game, global::System.Action<SavedGameMetadata, byte[], string> callback);
    void UploadData(SavedGameMetadata game, byte[] data, global::System.Action<SavedGameMetadata, string> callback);
    /// <summary>
    /// Same as the overload above but with an extra CacheEntryOptions argument; callers choose the
    /// overload by whether they have options to pass.
    /// </summary>
    void UploadData(SavedGameMetadata game, byte[] data, CacheEntryOptions options, global::System.Action<SavedGameMetadata, string> callback);
    void QueryProducts(global::System.Action<SavedGameMetadata[], string> callback);
    void ConsumePurchase(SavedGameMetadata game);
    void StartSession(string title, uint maxCount, bool allowCreate, bool allowDelete, global::System.Action<SavedGameMetadata, string> callback);
}
public enum StorePlatform {
    AmazonApps,
    AppleAppStore,
    GooglePlay,
    MacAppStore,
    SamsungApps,
    WindowsStore
}
public enum ReminderInterval {
    None,
    EveryMinute,
    EveryHour,
    EveryDay,
    EveryWeek
}
public static class AudioDefinitions {
    public enum MusicContext {
        None,
        Background,
        Background_SpeedUp
    }
    public enum SoundEvent {
        None,
        ExploseGold,
        MergeCompleted,
        TapOnCraft,
        BoxOpen,
        BoxAppear,
        TapOnButton,
        Backward,
        Diamonds,
        Coins,
        Stars,
        LuckyRewardAppear
    }
}
public enum AdState {
    ADState_None,
    ADState_InterstitialAdCompleted,
    ADState_RewardedAdCompleted,
    ADState_RewardedAdSkipped
}
/// <summary>
/// Serializable lets Unity store and edit this clip-to-id pairing in serialized fields such as
/// inspector lists.
/// </summary>
[global::System.Serializable]
public struct MusicProperties {
    public AudioDefinitions.MusicContext MusicId;
    public global::UnityEngine.AudioClip AudioClip;
}
public enum VerticalAlignment {
    Top,
    Bottom
}
/// <summary>
/// Shared animation timing and scale values; several distinct names hold the same number, so
/// changing one does not change the others.
/// </summary>
public static class UiTimings {
    public const float ShortFadeDelay = 0.2f;
    public const float TinyFadeDelay = 0.1f;
    public const float HalfSecondDelay = 0.5f;
    public const float ShortPulseDelay = 0.2f;
    public const float ShortHoldDelay = 0.2f;
    public const float QuarterSecondDelay = 0.25f;
    public const float ShortSlideDelay = 0.2f;
    public const float ShortBounceDelay = 0.2f;
    public const float HalfSecondHold = 0.5f;
    public const float OneSecondDelay = 1f;
    public const float ThirtyFivePercentScale = 0.35f;
    public const float FullScale = 1f;
}
/// <summary>
/// Row and column are plain ints, while Layout is a BigNumber.
/// </summary>
public struct PlacementInfo2 {
    public int Row;
    public int Column;
    public BigNumber Layout;
}
public enum LayoutMode {
    None,
    AutoHeight,
    AutoWidth
}
/// <summary>
/// INVALID is the last member, so adding a type after it changes none of the existing values.
/// </summary>
public enum AssetType {
    STRING,
    GAME_OBJECT,
    AUDIO,
    TEXTURE,
    TEXT_ASSET,
    FONT,
    INVALID
}
public enum HapticStrength {
    Light,
    Medium,
    Heavy
}
/// <summary>
/// The type parameter is limited to UnityEngine.Object, so only Unity asset types can be requested.
/// </summary>
internal interface IAssetLoader {
    T LoadAsset<T>(string path, string name) where T : global::UnityEngine.Object;
}
/// <summary>
/// Flags with powers of two, so channels combine bitwise: Alert | Sound is 5, and testing for Badge
/// means checking bit 2.
/// </summary>
[global::System.FlagsAttribute]
public enum NotificationChannels {
    Alert = 1,
    Badge = 2,
    Sound = 4
}
public enum MediationNetwork {
    None,
    AdColony,
    AdMob,
    Chartboost,
    Heyzap,
    UnityAds
}
/// <summary>
/// Schedules, lists and cancels notifications by string id; IsInitialized lets callers check state
/// before scheduling.
/// </summary>
internal interface INotificationScheduler {
    void Initialize(global::EasyMobile.NotificationsSettings settings, IMessageSource listener);
    bool IsInitialized();
    void ScheduleNotification(string id, global::System.DateTime fireDate, NotificationContent content);
    /// <summary>
    /// The DateTime overload fires at a fixed moment, while the TimeSpan overloads fire after a
    /// delay, optionally repeating at a ReminderInterval.
    /// </summary>
    void ScheduleNotification(string id, global::System.TimeSpan delay, NotificationContent content);
    void ScheduleNotification(string id, global::System.TimeSpan delay, NotificationContent content, ReminderInterval repeatInterval);
    void RequestPendingNotifications(global::System.Action<ScheduledNotification[]> callback);
    void CancelNotification(string id);
    void CancelAll();
    void ClearDelivered();
}
public interface IScreenLifecycle {
    void OnShow();
    void OnHide();
    void OnEnter();
    void OnExit();
}
public enum BannerPosition {
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
}
/// <summary>
/// Exposes ad state flags and show methods per mediation network, plus events for completion,
/// display and failure.
/// </summary>
internal interface IAdController {
    MediationNetwork Network {
        get;
    }
    bool IsReady {
        get;
    }
    bool IsLoaded {
        get;
    }
    bool IsShowing {
        get;
    }
    bool IsEnabled {
        get;
    }
    void Initialize(global::EasyMobile.AdSettings settings);
    bool IsAvailable();
    void ShowBanner(BannerPosition position, BannerSize size);
    void ShowInterstitial();
    void ShowRewardedAd();
    /// <summary>
    /// AdCompleted is keyed by AdNetwork, whereas AdShown and AdFailed below use AdProvider2, so
    /// subscribers need handlers with different first parameter types.
    /// </summary>
    event global::System.Action<AdNetwork, AdEventArgs> AdCompleted;
    void LoadAd(AdEventArgs args);
    bool TryShowAd(AdEventArgs args);
    void ShowAd(AdEventArgs args);
    event global::System.Action<AdProvider2, AdEventArgs> AdShown;
    event global::System.Action<AdProvider2, AdEventArgs> AdFailed;
    void DestroyAd(AdEventArgs args);
    bool HasAd(AdEventArgs args);
    void HideAd(AdEventArgs args);
}
/// <summary>
/// Serializable for the same reason as MusicProperties: it pairs a sound id with its clip in
/// serialized data.
/// </summary>
[global::System.Serializable]
public struct SoundProperties {
    public AudioDefinitions.SoundEvent SoundId;
    public global::UnityEngine.AudioClip AudioClip;
}
