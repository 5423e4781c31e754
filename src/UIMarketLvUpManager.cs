/*
 * Drives the market level-up panel, previewing what raising the market level by a chosen step
 * would give and charging for it. The step toggles store the step in static fields and call
 * RefreshView. RefreshView reads the player's level and cash and the level config, then fills five
 * stat rows, the cost button and two progress bars. UpgradeCallBack spends the cost cached by the
 * last RefreshView, saves the new level and cash, and refreshes again. Because the step fields are
 * static, the chosen step carries over between openings and across instances.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// UI Market level up manager
/// 市场等级界面
/// </summary>
public class UIMarketLvUpManager : MonoBehaviour
{
    [Header("UI")]
    [SerializeField] 
    private Transform _TransformLvUp;
    [Header("UI")]
    [SerializeField] 
    private Transform _TransformBtnUpgrade;

    [Header("Text")]
    [SerializeField] 
    private Text _textTitle;
    [Header("Text")]
    [SerializeField] 
    private Text _textNext;
    [Header("Text")]
    [SerializeField] 
    private Text _textDes;
    /// <summary>
    /// The _textPnlName, _textPnlCur and _textPnlNext fields with the same suffix make up one stat
    /// row: its label, its value at the current level, and the increase the chosen step adds.
    /// </summary>
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlName_1;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlName_2;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlName_3;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlName_4;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlName_5;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlCur_1;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlCur_2;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlCur_3;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlCur_4;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlCur_5;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlNext_1;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlNext_2;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlNext_3;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlNext_4;
    [Header("Text")]
    [SerializeField] 
    private Text _textPnlNext_5;
    [Header("Text")]
    [SerializeField] 
    private Text _textBtnGold;
    [Header("Text")]
    [SerializeField] 
    private Text _textBtnUplv;
    [Header("Text")]
    [SerializeField] 
    private Text _textMaxDes;

    [Header("Image")]
    [SerializeField] 
    private Image _ImageProgress;
    [Header("Image")]
    [SerializeField] 
    private Image _ImageNextProgress;

    /// <summary>
    /// Number of levels one upgrade adds; it starts at 1 so the first RefreshView previews a single
    /// level.
    /// </summary>
    static int iNum = 1;
    static int iNextLv = 25;
    static int iMaxLv = 1;
    /// <summary>
    /// When true, RefreshView replaces iNum with the most levels the player's cash can buy.
    /// </summary>
    static bool isMultiple = false;
    private Button upgradeButton;
    /// <summary>
    /// Cost of the previewed step, written by RefreshView and spent as-is by UpgradeCallBack.
    /// </summary>
    private BigNumber _lvUpCash;

    private void Awake()
    {
        // RefreshView uses this cached button; cached in Awake because EnableHud refreshes in the frame it activates the panel, before Start.
        upgradeButton = _TransformBtnUpgrade.GetComponent<Button>();
    }

    public void RefreshView()
    {
        // iMaxLv and iNextLv are the bounds of the current milestone band and feed the progress
        // bars at the end of this method.
        iMaxLv = MarketLvConfigData.GetSatisfyLeve(PlayerData.MarketLevel);
        iNextLv = MarketLvConfigData.GetNextLeve(PlayerData.MarketLevel);
        _textTitle.text = string.Format(ApplicationLanguage.Text_label_market_title, PlayerData.MarketLevel);

        _textPnlName_1.text = ApplicationLanguage.Text_label_market_max_cash;
        _textPnlName_2.text = ApplicationLanguage.Text_label_transport_up_2;
        _textPnlName_3.text = ApplicationLanguage.Text_label_transport_up_3;
        _textPnlName_4.text = ApplicationLanguage.Text_label_transport_up_4;
        _textPnlName_5.text = ApplicationLanguage.Text_label_transport_up_5;

        _textNext.text = ApplicationLanguage.Text_label_next_level_up;
        _textDes.text = string.Format(ApplicationLanguage.Text_label_transport_des, iNextLv);
        _textMaxDes.text = ApplicationLanguage.Text_label_maxlevel;

        if (isMultiple)
        {
            iNum = CalculateMaxLevel();
            _textBtnUplv.text = string.Format(ApplicationLanguage.Text_lvup_max_des, iNum);
        }
        else
        {
            _textBtnUplv.text = ApplicationLanguage.Text_lvup_des;
        }

        BigNumber _cashMax = MarketLvConfigData.GetMaxResources(PlayerData.MarketLevel);
        BigNumber _cashMaxNext = MarketLvConfigData.GetMaxResources(PlayerData.MarketLevel + iNum);
        // Turns the next-level cap into the gain over the current cap, which the Next text shows
        // after a "+".
        _cashMaxNext.SpendClampZero(_cashMax);
        _textPnlCur_1.text = string.Format(ApplicationLanguage.Text_label_per_minute, _cashMax);
        _textPnlNext_1.text = "+" + string.Format(ApplicationLanguage.Text_label_per_minute, _cashMaxNext);

        int _carryCount = MarketLvConfigData.GetTransporterCount(PlayerData.MarketLevel);
        int _carryCountNext = MarketLvConfigData.GetTransporterCount(PlayerData.MarketLevel + iNum);
        _textPnlCur_2.text = _carryCount.ToString();
        _textPnlNext_2.text = "+" + (_carryCountNext - _carryCount).ToString();

        BigNumber _speedcur = MarketLvConfigData.GetTransportCapacity(PlayerData.MarketLevel);
        BigNumber _speedNext = MarketLvConfigData.GetTransportCapacity(PlayerData.MarketLevel + iNum);
        _speedNext.SpendClampZero(_speedcur);
        // Row 3 is formatted before the mantissas are halved below, so it shows the full capacity
        // and row 4 shows half of it.
        _textPnlCur_3.text = _speedcur.ToString();
        _textPnlNext_3.text = "+" + _speedNext;
        _speedcur.Mantissa = _speedcur.Mantissa / 2;
        _speedNext.Mantissa = _speedNext.Mantissa / 2;
        _textPnlCur_4.text = string.Format(ApplicationLanguage.Text_label_per_second, _speedcur);
        _textPnlNext_4.text = "+" + string.Format(ApplicationLanguage.Text_label_per_second, _speedNext);

        float _speedWorkCur = MarketLvConfigData.GetTransporterWalkSpeed(PlayerData.MarketLevel);
        float _speedWorkNext = MarketLvConfigData.GetTransporterWalkSpeed(PlayerData.MarketLevel + iNum);
        _textPnlCur_5.text = string.Format(ApplicationLanguage.Text_label_minut_per_second, _speedWorkCur.ToString());
        // Shows the change in walk speed with up to three decimals, e.g. 1.5 to 1.75 shows
        // "+0.25".
        _textPnlNext_5.text = "+" + string.Format(ApplicationLanguage.Text_label_minut_per_second, (_speedWorkNext - _speedWorkCur).ToString("0.###"));

        // Prices the whole jump from the current level to the current level plus iNum, so a step
        // of 10 or 50 is charged as one sum.
        _lvUpCash = MarketLvConfigData.GetLvUpToLevelCash(PlayerData.MarketLevel, PlayerData.MarketLevel + iNum);
        _textBtnGold.text = _lvUpCash.ToString();
        upgradeButton.interactable = PlayerData.Cash.IsGreaterOrEqualApprox(_lvUpCash);

        // Fills each bar by its place in the milestone band. With level 30, iMaxLv 25, iNextLv 50
        // and iNum 10, the current bar is (30-25)/25 = 0.2 and the next bar is (40-25)/25 = 0.6.
        float pre = (PlayerData.MarketLevel - iMaxLv) * 1f / (iNextLv - iMaxLv);
        _ImageProgress.fillAmount = pre;
        pre = (PlayerData.MarketLevel + iNum - iMaxLv) * 1f / (iNextLv - iMaxLv);
        _ImageNextProgress.fillAmount = pre;
    }

    /// <summary>
    /// Calculate max lvup multiple level
    /// </summary>
    public int CalculateMaxLevel()
    {
        // Spending happens on this copy, so the player's real cash is not touched by the count.
        BigNumber _bigCash = new BigNumber(PlayerData.Cash.Mantissa, PlayerData.Cash.Exponent);
        BigNumber _buttonCash = MarketLvConfigData.GetLvUpCrashEx(PlayerData.MarketLevel);
        if (_bigCash.IsGreaterOrEqualApprox(_buttonCash))
        {
            int iBigDoubleNum = 0;
            int iLockNum = PlayerData.MarketLevel;
            // With cash 100 and costs 30, 40 and 50 for the next levels, the loop spends 30 (70
            // left) and 40 (30 left), then stops at 50 and returns 2.
            while (_bigCash.IsGreaterOrEqualApprox(_buttonCash))
            {
                iBigDoubleNum++;
                iLockNum++;
                _bigCash.SpendClampZero(_buttonCash);
                _buttonCash = MarketLvConfigData.GetLvUpCrashEx(iLockNum);
            }
            return iBigDoubleNum;
        }
        return 1;
    }

    public void BtnClose()
    {
        AnalyticsTracker.PlayPersistentSound(this, AudioDefinitions.SoundEvent.TapOnButton);
        // Closing is passed to the MarketLvUpManager singleton rather than hiding the panel here.
        Singleton<MarketLvUpManager>.Instance.DisableWorkLvUpView();
    }

    public void DisableHud()
    {
        // The panel transform is optional; without it, hiding does nothing.
        if (_TransformLvUp != null)
        {
            _TransformLvUp.gameObject.SetActive(false);
        }
    }

    public void Toggle10ButtonCallBack()
    {
        iNum = 10;
        isMultiple = false;
        RefreshView();
        AnalyticsTracker.PlayPersistentSound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void ToggleMaxButtonCallBack()
    {
        iNum = 1;
        // iNum is set to 1 here, but RefreshView replaces it with the count from CalculateMaxLevel
        // because isMultiple is now true.
        isMultiple = true;
        RefreshView();
        AnalyticsTracker.PlayPersistentSound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void Toggle50ButtonCallBack()
    {
        iNum = 50;
        isMultiple = false;
        RefreshView();
        AnalyticsTracker.PlayPersistentSound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void Toggle1ButtonCallBack()
    {
        iNum = 1;
        isMultiple = false;
        RefreshView();
        AnalyticsTracker.PlayPersistentSound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void EnableHud()
    {
        if (_TransformLvUp != null)
        {
            _TransformLvUp.gameObject.SetActive(true);
        }
        // Refreshes after activating so the panel shows current level, cash and cost as soon as it
        // appears.
        RefreshView();
    }

    public void UpgradeCallBack()
    {
        // Uses iNum and _lvUpCash from the last RefreshView, so the level gain and the price match
        // what the panel displayed.
        PlayerData.MarketLevel = PlayerData.MarketLevel + iNum;
        PlayerData.SaveMarketLevel();
        PlayerData.Cash.SpendClampZero(_lvUpCash);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
        // Idle cash is recomputed after the level change and saved, then pushed to the game UI.
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        // Refreshes before MarketLvUp is dispatched, so the panel already shows the new level when
        // listeners run.
        RefreshView();
        EventBus.Dispatch(this, GameEvents.GameEventType.MarketLvUp, null);
        // The event name carries the level after the upgrade.
        Analytics.LogEvent(string.Format("MarketLv_{0}", PlayerData.MarketLevel),"1");
        AnalyticsTracker.PlayPersistentSound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }
}
