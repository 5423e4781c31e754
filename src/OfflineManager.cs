/*
 * Works out the coins earned while the game was closed, shows them in an offline panel, lets a
 * rewarded ad double them, and adds them to the player's cash when the panel closes.
 * EnableOfflineProfit measures the time since the saved TimeOnline stamp, caps it, and fills
 * _revenueSeconds, _revenueMaxSeconds and _TotalRevenue. DoubleTotalRevenue and CollectRevenue
 * later read these fields. Each close path goes through DisableHud, which pays out _TotalRevenue
 * either after a coin animation or at once, then saves a new TimeOnline. Awake must run first so
 * the UI and the BigNumber fields exist.
 */
#pragma warning disable 0219
using Spine;
using System;
using UnityEngine;
/// <summary>
/// Offline manager is class that manages offline revenue generation and its payout.
/// </summary>
public class OfflineManager : Singleton<OfflineManager>, IHudController
{
    #region Ui Manager
    [SerializeField, Header("UI")]
    private UIOfflineManager _UiOfflineManager;
    #endregion
    #region Data
    [SerializeField, Header("Data")]
    private OfflineData _OfflineData;
    private BigNumber _coinFormula;
    private BigNumber _revenueSeconds;
    private BigNumber _revenueMaxSeconds;
    private BigNumber _TotalRevenue;
    private bool _isDoubleCoin;
    
    #endregion

    /// <summary>
    /// Method is used to prepare the UI and the revenue values
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        _UiOfflineManager.Init();
        _coinFormula = new BigNumber();
        _revenueSeconds = new BigNumber();
        _revenueMaxSeconds = new BigNumber();
        _TotalRevenue = new BigNumber();
    }

    /// <summary>
    /// Method is used to register the dialog and show the offline profit panel
    /// </summary>
    public void EnableOfflineManager()
    {
        ApplicationManager.Instance.SetDialog(this);
        EnableHud();
    }
    /// <summary>
    /// Method is used to calculate the offline profit and display it
    /// </summary>
    public void EnableOfflineProfit()
    {
        // On first launch this only sets and saves the flag, then returns, so no panel appears and
        // TimeOnline is not changed here.
        if(PlayerData.FirstInstallFlag == 0)
        {
            PlayerData.FirstInstallFlag = 1;
            PlayerData.SaveFirstInstallFlag();
            return;
        }
        // Cleared for each new calculation; DoubleTotalRevenue sets it after a rewarded ad.
        _isDoubleCoin = false;
        // Parsed with the invariant culture to match GetUtcTimestampInvariant, which writes the
        // stamp.
        DateTime timeLastLogin = DateTime.Parse(PlayerData.TimeOnline, System.Globalization.CultureInfo.InvariantCulture);

        DateTime currentTime = HelperUnits.GetNistTime();
        double timeInSeconds = (currentTime - timeLastLogin).TotalSeconds;
        // If the network time lookup returns the sentinel date, the elapsed time is forced to zero
        // so the local clock fallback below is used.
        if (currentTime.Equals(HelperUnits.GetSentinelDate()))
        {
            timeInSeconds = (float)0;
            Debug.Log("error current time!!!!");
        }
        if (timeInSeconds <= 0)
        {
            // Falls back to the device UTC clock, including when the network time is earlier than
            // the stored stamp.
            timeInSeconds = (DateTime.UtcNow - timeLastLogin).TotalSeconds;
        }

        // Nothing is paid when the elapsed time is still not positive or IdleCash is zero. The
        // stamp is refreshed so the next launch measures from now.
        if (timeInSeconds <= 0 || ((int)PlayerData.IdleCash.Mantissa == 0 && PlayerData.IdleCash.Exponent == 0))
        {
            PlayerData.TimeOnline = HelperUnits.GetUtcTimestampInvariant();
            PlayerData.SaveTimeOnline();
            return;
        }
        // Shows the real time away before the cap applies; it is replaced below when the cap is
        // exceeded.
        string msgTime = string.Format(ApplicationLanguage.Text_label_offline_time, HelperUnits.FormatDuration((int)timeInSeconds, 1));
        _UiOfflineManager.UpdateTextOfflineTime(msgTime);

        //If the time is exceed the limit
        if (timeInSeconds > 43200)
        {
            // Offline time is capped at 43200 seconds, so 20 hours away pays out as 12 hours.
            timeInSeconds = 43200;
            _UiOfflineManager.UpdateTextOfflineTime(ApplicationLanguage.Text_label_offline_time_over);
        }
        // IdleCash works as a per-minute rate: income is mantissa/60 × seconds at the same
        // exponent. For example, mantissa 120 over 300 s gives mantissa 600.
        this._coinFormula = new BigNumber(PlayerData.IdleCash.Mantissa, PlayerData.IdleCash.Exponent);
        // Max offline income if viewing ads
        double timeMaxSecondCounting = PlayerData.PlayTime;
        _revenueMaxSeconds = new BigNumber();
        _TotalRevenue = new BigNumber();
        // The bonus covers the smaller of PlayTime and the capped offline seconds, and those
        // seconds are taken from PlayTime. With PlayTime 1000 and 600 s offline, the bonus covers
        // 600 s and PlayTime drops to 400.
        if (timeMaxSecondCounting > 0)
        {
            if (timeMaxSecondCounting > timeInSeconds)
                timeMaxSecondCounting = timeInSeconds;
            _revenueMaxSeconds = new BigNumber(_coinFormula.Mantissa/60.0f * timeMaxSecondCounting * 1, _coinFormula.Exponent);
            _TotalRevenue = new BigNumber(_revenueMaxSeconds.Mantissa, _revenueMaxSeconds.Exponent);
            // Reset the counter
            PlayerData.PlayTime -= (int)timeMaxSecondCounting;
            if (PlayerData.PlayTime < 0)
                PlayerData.PlayTime = 0;
            PlayerData.SaveTime();
            // SpeedUpManager is re-initialised only if it already exists, so it picks up the
            // reduced PlayTime.
            if (SpeedUpManager.InstanceAwake() != null)
                SpeedUpManager.Instance.ReInit();
        }
        // Real income
        this._revenueSeconds = new BigNumber(_coinFormula.Mantissa /60d * timeInSeconds, _coinFormula.Exponent);
        // The total is the bonus plus the base income. When PlayTime is zero, the bonus is the
        // fresh BigNumber created above.
        _TotalRevenue.AddBigNumberSmall(_revenueSeconds);
       

        string valueUiRevenue = _revenueSeconds.ToString();
        string valueUiRevenueMax = _revenueMaxSeconds.ToString();
        string valueUiTotalRevenue = _TotalRevenue.ToString();
        _UiOfflineManager.UpdateTextRevenue(valueUiRevenue, valueUiRevenueMax, valueUiTotalRevenue);
        _UiOfflineManager.EnableWatchAds();
        EnableOfflineManager();
    }

    /// <summary>
    /// Method shows the offline profit panel and the coin hub
    /// </summary>
    public void EnableHud()
    {
        _UiOfflineManager.EnableHud();
        Singleton<UIGameManager>.Instance.EnableHubCoins();
    }

    /// <summary>
    /// Method closes the profit display section
    /// </summary>
    public void DisableOfflineManager()
    {
        AnalyticsTracker.OnPlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        DisableHud();
    }

    /// <summary>
    /// Method hides the UI panel for offline income display and pays out the income
    /// </summary>
    public void DisableHud()
    {
        // Every close pays out, whether or not the ad doubled the total.
        _UiOfflineManager.Close();
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        CollectRevenue();
    }

    #region Get double income
    /// <summary>
    /// If ad is ready to show
    /// </summary>
    public bool IsAdReady()
    {
        return EasyMobile.Advertising.IsRewardedAdReady();
    }

    /// <summary>
    /// DoubleTotalRevenue runs only from the rewarded ad's completion callback.
    /// </summary>
    public void WatchAdsForRevenue()
    {
        EasyMobile.GalvelioAdManager.instance.ShowRewardedAd("offline", () =>

        {
            DoubleTotalRevenue();
        });
    }

    private void DoubleTotalRevenue()
    {
        // Only the mantissa is doubled, then NormalizeAt1000 is called on the result. For example,
        // mantissa 600 becomes 1200 before normalising.
        this._TotalRevenue.Mantissa *= 2d;
        this._TotalRevenue.NormalizeAt1000();
        string valueUiTotalRevenue = _TotalRevenue.ToString();
        // Turning off the ad button stops a second doubling from this panel.
        _UiOfflineManager.DisableWatchAds();
        _UiOfflineManager.UpdateTextAdTotalRevenue(valueUiTotalRevenue);
        _isDoubleCoin = true;
        _UiOfflineManager.ShowGetRewardBorad();
    }
    #endregion

    #region call to return offline income to the player

    private void CollectRevenue()
    {
        if (GameActionManager.Instance != null && UIGameManager.Instance != null)
        {
            // When both game managers exist, ten coin effects fly from the origin to the coin hub,
            // and AddRevenue pays out as the callback. Otherwise the same payout runs at once.
            GameActionManager.Instance.InstanceFxCoins(Vector3.zero, UIGameManager.Instance.GetPositionHubCoins(),
                10, AddRevenue);
        }
        else
        {
            PlayerData.Cash.AddBigNumberSmall(this._TotalRevenue);
            PlayerData.SaveCash();
            EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
            PlayerData.TimeOnline = HelperUnits.GetUtcTimestampInvariant();
            PlayerData.SaveTimeOnline();
            EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins, null);
        }
    }

    /// <summary>
    /// Adds the total, saves it, notifies listeners, and stamps TimeOnline so the next offline
    /// period starts here.
    /// </summary>
    private void AddRevenue()
    {
        PlayerData.Cash.AddBigNumberSmall(this._TotalRevenue);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
        PlayerData.TimeOnline = HelperUnits.GetUtcTimestampInvariant();
        PlayerData.SaveTimeOnline();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins, null);
    }
    #endregion
}
