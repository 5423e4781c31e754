/*
 * Drives the main game HUD. On Start it shifts the layout for tall screens and starts an 8-second
 * touch-box countdown. It also fills the currency, level and idle-cash labels from PlayerData,
 * subscribes to EventBus refresh events and a TimeManager tick, and runs the tutorial steps. The
 * refresh handlers only re-read PlayerData into the matching label, so PlayerData must change
 * before the event is raised. The tick drains the same countdown that GetReward shortens per tap,
 * and the Open* handlers share one interact flag that OnRefreshInteractUi can switch off.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using EasyMobile;
using MEC;
using UnityEngine;
using UnityEngine.UI;

public class UIGameManager : Singleton<UIGameManager>
{
    /// <summary>
    /// The interstitial ad request runs before the interact check, so it happens on every tap even
    /// while buttons are disabled. Only the sound and the settings HUD depend on
    /// _bEnableInteractButton, which stays false until InitState runs in Start.
    /// </summary>
    public void OpenSettings()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<SettingManager>.Instance != null)
        {
            Singleton<SettingManager>.Instance.EnableHud();
        }
    }

    /// <summary>
    /// Unregistering uses the delegate instances stored in fields, because removal needs the same
    /// delegate objects that were added.
    /// </summary>
    protected override void OnDestroy()
    {
        RemoveTimeUpdate();
        UnregisterEvents();
        base.OnDestroy();
    }

    public void OpenShop()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<ShopManager>.Instance != null)
        {
            Singleton<ShopManager>.Instance.EnableShop();
        }
    }

    public void OpenSpeedUp()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<SpeedUpManager>.Instance != null)
        {
            Singleton<SpeedUpManager>.Instance.EnableHud();
        }
    }

    public void OpenMission()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<UIMissionManager>.Instance != null)
        {
            Singleton<UIMissionManager>.Instance.EnableHud();
        }
    }

    /// <summary>
    /// With sending true, the label is not touched; the call only raises
    /// _bHaveUpdateTextCoinsSending, and repeat calls return early. With sending false, the label
    /// is rebuilt from PlayerData.Coins and CoinsUnit through ApplicationManager's formatter.
    /// </summary>
    public void UpdateTextCoins(bool sending = false)
    {
        if (sending)
        {
            if (_bHaveUpdateTextCoinsSending)
            {
                return;
            }
            _bHaveUpdateTextCoinsSending = true;
            return;
        }
        else
        {
            if (!object.ReferenceEquals(_TextCoins, null))
            {
                _TextCoins.text = Singleton<ApplicationManager>.Instance.GetPlayerCoinsText(PlayerData.Coins, PlayerData.CoinsUnit);
                return;
            }
            return;
        }
    }

    public void UpdateTextLevel()
    {
        if (_TextLevel != null)
        {
            _TextLevel.text = PlayerData.Level.ToString();
        }
    }

    public void UpdateCash()
    {
        if (_TextCash != null)
        {
            _TextCash.text = PlayerData.Cash.ToString();
        }
    }

    public void UpdateSuperCash()
    {
        if (_TextSuperCash != null)
        {
            _TextSuperCash.text = PlayerData.SuperCash.ToString();
        }
    }

    /// <summary>
    /// Scales the idle income by the speed-up multiplier before formatting. Only the mantissa is
    /// multiplied and the exponent is kept, so a mantissa of 1.5 with SpeedUpStatus 2 becomes 3.0
    /// at the same exponent.
    /// </summary>
    public void UpdateIdleCash()
    {
        if (_TextIdleCash != null)
        {
            _TextIdleCash.text = string.Format(ApplicationLanguage.Text_label_per_minute, new BigNumber(PlayerData.IdleCash.Mantissa * SpeedUpManager.SpeedUpStatus, PlayerData.IdleCash.Exponent));
        }
    }

    public void UpdateTextCoca(bool delayed = false)
    {
        if (_TextCoca != null)
        {
            _TextCoca.text = Singleton<ApplicationManager>.Instance.GetPlayerCocaText(PlayerData.Coca, PlayerData.CocaUnit);
        }
    }

    /// <summary>
    /// The delayed path first kills any pending refresh, so several delayed calls in the same frame
    /// produce a single label update one frame later.
    /// </summary>
    public void UpdateTextDiamonds(bool delayed = false)
    {
        if (delayed)
        {
            Timing.KillCoroutines(_handleTextMeshPro);
            _handleTextMeshPro = Timing.RunCoroutine(RefreshDiamondsRoutine(), SceneNames.GetName(SceneNames.CoroutineTag.SceneDev));
            return;
        }
        if (_TextDiamonds != null)
        {
            _TextDiamonds.text = PlayerData.Diamonds.ToString();
        }
    }

    /// <summary>
    /// Scrolls so the bottom of the content lines up with the bottom of the viewport, at a fixed
    /// speed of 3696 units per second. Example: WorkMaxLayer 5 gives 5*308+628 = 2168; with a
    /// viewport height of 1000 the target y is 1168, and from y = 0 the duration is 1168/3696 ≈
    /// 0.32 s.
    /// </summary>
    public void GoToBottoom()
    {
        float x = PlayerData.WorkMaxLayer * 308 + 628;
        float num = x - _ScrollView.GetComponent<RectTransform>().rect.height;
        float to = num - ContentScroll.localPosition.y;
        float num2 = 3696f;
        float duration = to / num2;
        ContentScroll.transform.DOLocalMoveY(num, duration, false);
    }

    /// <summary>
    /// Uses the same speed as GoToBottoom, so from y = 1848 the tween back to 0 takes -1848/3696,
    /// which the code hands on as -0.5.
    /// </summary>
    public void GoToTop()
    {
        float num = 0f;
        float to = num - ContentScroll.localPosition.y;
        float num2 = 3696f;
        float duration = to / num2;
        ContentScroll.transform.DOLocalMoveY(num, duration, false);
    }

    public void OpenTradeCoca()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null)
        {
            Singleton<CocaManager>.Instance.EnableHud();
        }
    }

    public void OpenGoldShop()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<DiamondManager>.Instance != null)
        {
            Singleton<DiamondManager>.Instance.ShowGoldUI();
        }
    }

    public void OpenWheelLucky()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<WheelLuckyManager>.Instance != null)
        {
            Singleton<WheelLuckyManager>.Instance.EnableWheelLuckyManager();
        }
    }

    public void OpenDiamondsShop()
    {
        GalvelioAdManager.instance.ShowInterstitialAd();
        if (!_bEnableInteractButton)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<DiamondManager>.Instance != null)
        {
            Singleton<DiamondManager>.Instance.ShowCashUI();
        }
    }

    /// <summary>
    /// Each tap while the countdown runs removes one second, clamped to the range 0 to
    /// _fCurrentSecondTotal; for example, 3.4 s becomes 2.4 s. Once the countdown is at zero, a tap
    /// grants a random reward and restarts the countdown, but only if the grid has a free index;
    /// otherwise it only shows the no-room alert and the countdown stays at zero.
    /// </summary>
    public void GetReward()
    {
        // Ignores taps until InitState has marked the timer as initialised.
        if (!_bInitTimer)
        {
            return;
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        if (_iTouchBoxRemainSecond > 0f)
        {
            _iTouchBoxRemainSecond = Mathf.Clamp(_iTouchBoxRemainSecond - 1f, 0f, _fCurrentSecondTotal);
            UpdateProcessBox();
            return;
        }
        if (!Singleton<GameManager>.Instance.IsFreeIndexGrid())
        {
            Singleton<ApplicationManager>.Instance.AlertNoMorePark();
            return;
        }
        Singleton<GameManager>.Instance.SetRandomTouchBoxReward();
        _iTouchBoxRemainSecond = _fCurrentSecondTotal;
    }

    /// <summary>
    /// The bottom ads button stays hidden until the claim-free-diamond tutorial step is done. Both
    /// steps are checked independently, so one call can request both of them.
    /// </summary>
    private void SetupTutorial()
    {
        Singleton<TutorialManager>.Instance.SetBottomDiamond(_bottomDiamond);
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClaimFreeDiamond))
        {
            TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.ClaimFreeDiamond, null, 1);
        }
        Singleton<TutorialManager>.Instance.SetBottomAds(_bottomAds);
        _bottomAds.gameObject.SetActive(TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClaimFreeDiamond));
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.WatchAds))
        {
            TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.WatchAds, null, 1);
        }
    }

    /// <summary>
    /// In MEC, yielding 0f waits one frame before the label is written.
    /// </summary>
    private IEnumerator<float> RefreshDiamondsRoutine()
    {
        yield return 0f;
        if (_TextDiamonds != null)
        {
            _TextDiamonds.text = PlayerData.Diamonds.ToString();
        }
    }

    /// <summary>
    /// Must run after InitTimeTouchBox in Start, so that the countdown values exist before taps and
    /// the tick are allowed.
    /// </summary>
    private void InitState()
    {
        _lLastMonedyCoinsBeforeQuitGame = PlayerData.Coins;
        _bInitTimer = true;
        _bEnableInteractButton = true;
        _bHaveUpdateTextCoinsSending = false;
    }

    /// <summary>
    /// The delegate is kept in a field so that RemoveTimeUpdate can pass the same instance back to
    /// TimeManager.
    /// </summary>
    private void InitTimeUpdate()
    {
        _fOnTimeUpdate = OnTimeUpdate;
        if (Singleton<TimeManager>.InstanceAwake() != null)
        {
            Singleton<TimeManager>.Instance.RegisterTimeUpdate(_fOnTimeUpdate);
        }
    }

    private void RemoveTimeUpdate()
    {
        if (Singleton<TimeManager>.InstanceAwake() != null)
        {
            Singleton<TimeManager>.Instance.UnregisterTimeUpdate(_fOnTimeUpdate);
        }
    }

    /// <summary>
    /// InitTimeTouchBox has to run before UpdateIdleCash, because it overwrites
    /// PlayerData.IdleCash. Calling OnRefreshLanguage(null) fills the localized titles that the
    /// RefreshLanguage event would otherwise set later.
    /// </summary>
    private void Start()
    {
        InitView();
        InitTimeTouchBox();
        InitState();
        InitTimeUpdate();
        UpdateTextCoins(false);
        UpdateTextDiamonds(false);
        UpdateTextCoca(false);
        UpdateTextLevel();
        EnableHubLevel();
        UpdateCash();
        UpdateIdleCash();
        UpdateSuperCash();
        RegisterEvents();
        OnRefreshLanguage(null);
        SetupTutorial();
    }

    /// <summary>
    /// Only screens taller than twice their width are adjusted. For example, 2436/1125 ≈ 2.17
    /// shifts the top, bottom and left panels up, while 1920/1080 ≈ 1.78 leaves the layout
    /// unchanged.
    /// </summary>
    public void InitView()
    {
        if (Screen.height * 1.0 / Screen.width > 2.0)
        {
            float y = 37f;
            _TopUI.localPosition = new Vector3(_TopUI.localPosition.x, _TopUI.localPosition.y + y);
            _BottomUI.localPosition = new Vector3(_BottomUI.localPosition.x, _BottomUI.localPosition.y + y);
            _LeftUI.localPosition = new Vector3(_LeftUI.localPosition.x, _LeftUI.localPosition.y + y + 15f);
            ContentScroll.GetComponent<RectTransform>().offsetMin = new Vector2(ContentScroll.GetComponent<RectTransform>().offsetMin.x, ContentScroll.GetComponent<RectTransform>().offsetMin.y + y + 8f);
        }
    }

    /// <summary>
    /// Shows the top and bottom hubs, hides the left hub and sets _isHubCoca. EnableHubLevel
    /// differs only by showing the left hub and clearing the flag, and both call SetActive only
    /// when the active state actually changes.
    /// </summary>
    public void EnableHubCoins()
    {
        if (_TransformHubTop != null && !_TransformHubTop.gameObject.activeSelf)
        {
            _TransformHubTop.gameObject.SetActive(true);
        }
        if (_TransformHubBottom != null && !_TransformHubBottom.gameObject.activeSelf)
        {
            _TransformHubBottom.gameObject.SetActive(true);
        }
        if (_TransformHubLeft != null && _TransformHubLeft.gameObject.activeSelf)
        {
            _TransformHubLeft.gameObject.SetActive(false);
        }
        _isHubCoca = true;
    }

    public void EnableHubLevel()
    {
        if (_TransformHubTop != null && !_TransformHubTop.gameObject.activeSelf)
        {
            _TransformHubTop.gameObject.SetActive(true);
        }
        if (_TransformHubBottom != null && !_TransformHubBottom.gameObject.activeSelf)
        {
            _TransformHubBottom.gameObject.SetActive(true);
        }
        if (_TransformHubLeft != null && !_TransformHubLeft.gameObject.activeSelf)
        {
            _TransformHubLeft.gameObject.SetActive(true);
        }
        _isHubCoca = false;
    }

    /// <summary>
    /// Returns a world-space position, because Transform.position is in world space.
    /// </summary>
    public Vector3 GetPositionTouchBox()
    {
        return _ImageProcessTimeGetReward.transform.position;
    }

    /// <summary>
    /// The fill grows as the countdown drains: 2 s remaining out of 8 s gives 1 - 2/8 = 0.75.
    /// </summary>
    private void UpdateProcessBox()
    {
        if (_ImageProcessTimeGetReward != null)
        {
            _ImageProcessTimeGetReward.fillAmount = 1f - _iTouchBoxRemainSecond / _fCurrentSecondTotal;
        }
    }

    public Vector3 GetPositionHubCoins()
    {
        return _TextCash.transform.position;
    }

    public Vector3 GetPositionHubExp()
    {
        return _TextLevel.transform.position;
    }

    public Vector3 GetPositionHubDiamonds()
    {
        return _TransformHubDiamonds.position;
    }

    public Vector3 GetPositionHubCoca()
    {
        return _TransformHubCoca.position;
    }

    public void OnRefreshInteractUi(bool isEnabled)
    {
        _bEnableInteractButton = isEnabled;
    }

    /// <summary>
    /// Runs on every TimeManager tick. At zero the value is reduced and then clamped back to 0, so
    /// the fill stays full until GetReward restarts it.
    /// </summary>
    private void OnTimeUpdate()
    {
        if (_iTouchBoxRemainSecond < 0f)
        {
            return;
        }
        _iTouchBoxRemainSecond -= UnityEngine.Time.deltaTime;
        if (_iTouchBoxRemainSecond < 0f)
        {
            _iTouchBoxRemainSecond = 0f;
        }
        UpdateProcessBox();
    }

    private void OnRefreshCash(object data)
    {
        UpdateCash();
    }

    private void OnRefreshCoca(object data)
    {
        UpdateTextCoca(false);
    }

    private void OnRefreshLanguage(object data)
    {
        UpdateTextProfitPerSec();
    }

    /// <summary>
    /// Fixes the countdown length at 8 seconds. It also recomputes PlayerData.IdleCash from the
    /// offline-minute config and saves it on every Start.
    /// </summary>
    private void InitTimeTouchBox()
    {
        _fCurrentSecondTotal = 8f;
        _iTouchBoxRemainSecond = _fCurrentSecondTotal;
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
    }

    /// <summary>
    /// The per-minute idle value is localized too, so it is reformatted here along with the titles.
    /// </summary>
    public void UpdateTextProfitPerSec()
    {
        _TextIdleTitle.text = ApplicationLanguage.Text_label_offline_title_3;
        _TextCashTitle.text = ApplicationLanguage.Text_label_offline_title_1;
        _TextDiamondTitle.text = ApplicationLanguage.Text_label_offline_title_4;
        _TextAds.text = ApplicationLanguage.Text_label_offline_title_5;
        UpdateIdleCash();
    }

    /// <summary>
    /// Static so it can be stored as an event delegate. It reaches the instance through the
    /// singleton, and it casts the payload to bool, which throws if the event carries any other
    /// type.
    /// </summary>
    private static void OnRefreshInteractUiEvent(object data)
    {
        Singleton<UIGameManager>.Instance.OnRefreshInteractUi((bool)data);
    }

    public void OnRefreshDiamonds(object data)
    {
        UpdateTextDiamonds(false);
    }

    private void OnRefreshSuperCash(object data)
    {
        UpdateSuperCash();
    }

    private void OnRefreshCoins(object data)
    {
        UpdateTextCoins(false);
    }

    /// <summary>
    /// All handlers are stored in fields before being added, because UnregisterEvents must pass
    /// these same instances to RemoveListener.
    /// </summary>
    private void RegisterEvents()
    {
        _fOnRefreshCash = OnRefreshCash;
        _OnRefreshCoca = OnRefreshCoca;
        _OnRefreshSuperCash = OnRefreshSuperCash;
        _OnRefreshDiamonds = OnRefreshDiamonds;
        _OnRefreshCoins = OnRefreshCoins;
        _fOnRefreshInteractUi = OnRefreshInteractUiEvent;
        _fOnRefreshLanguage = OnRefreshLanguage;
        EventBus.AddListener(this, GameEvents.GameEventType.UpdateCash, _fOnRefreshCash);
        EventBus.AddListener(this, GameEvents.GameEventType.RefreshUICoca, _OnRefreshCoca);
        EventBus.AddListener(this, GameEvents.GameEventType.UpdateSuperCash, _OnRefreshSuperCash);
        EventBus.AddListener(this, GameEvents.GameEventType.RefreshUIDiamonds, _OnRefreshDiamonds);
        EventBus.AddListener(this, GameEvents.GameEventType.RefreshUICoins, _OnRefreshCoins);
        EventBus.AddListener(this, GameEvents.GameEventType.SetStateInteractUI, _fOnRefreshInteractUi);
        EventBus.AddListener(this, GameEvents.GameEventType.RefreshLanguage, _fOnRefreshLanguage);
    }

    private void UnregisterEvents()
    {
        EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateCash, _fOnRefreshCash);
        EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshUICoca, _OnRefreshCoca);
        EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateSuperCash, _OnRefreshSuperCash);
        EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshUIDiamonds, _OnRefreshDiamonds);
        EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshUICoins, _OnRefreshCoins);
        EventBus.RemoveListener(this, GameEvents.GameEventType.SetStateInteractUI, _fOnRefreshInteractUi);
        EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshLanguage, _fOnRefreshLanguage);
    }

    [SerializeField]
    [Header("UI")]
    private Text _TextDiamonds;

    [SerializeField]
    private Text _TextCoca;

    [SerializeField]
    private Text _TextLevel;

    [SerializeField]
    private Text _TextIdleCash;

    [SerializeField]
    private Text _TextCash;

    [SerializeField]
    private Text _TextSuperCash;

    [SerializeField]
    private TextMesh _TextCoins;

    [SerializeField]
    private TextMesh _TextProfitPerSec;

    [SerializeField]
    private Text _TextIdleTitle;

    [SerializeField]
    private Text _TextCashTitle;

    [SerializeField]
    private Text _TextDiamondTitle;

    [SerializeField]
    private Text _TextAds;

    [SerializeField]
    private Image _ImageProcessTimeGetReward;

    [SerializeField]
    private Transform ContentScroll;

    [SerializeField]
    private Transform _ScrollView;

    [SerializeField]
    private Transform _TopUI;

    [SerializeField]
    private Transform _BottomUI;

    [SerializeField]
    private Transform _LeftUI;

    [SerializeField]
    [Header("Level Hub")]
    private Image _LevelProcess;

    [SerializeField]
    [Header("Speed Up")]
    private Text _TextSpeedUp;

    [SerializeField]
    [Header("Hub")]
    private Transform _TransformHubBottom;

    [SerializeField]
    private Transform _bottomDiamond;

    [SerializeField]
    private Transform _bottomAds;

    [SerializeField]
    private Transform _TransformHubTop;

    [SerializeField]
    private Transform _TransformHubLeft;

    [SerializeField]
    private Transform _TransformHubDiamonds;

    [SerializeField]
    private Transform _TransformHubCoca;

    [SerializeField]
    [Header("Level")]
    private Text _TextExp;

    /// <summary>
    /// Snapshot of PlayerData.Coins taken in InitState.
    /// </summary>
    private double _lLastMonedyCoinsBeforeQuitGame;

    /// <summary>
    /// Full countdown length in seconds; it is the divisor in UpdateProcessBox and is set to 8
    /// before use.
    /// </summary>
    private float _fCurrentSecondTotal;

    /// <summary>
    /// Seconds left on the touch-box countdown; it is reduced by frame time in OnTimeUpdate and by
    /// one second per tap in GetReward.
    /// </summary>
    private float _iTouchBoxRemainSecond;

    private bool _bInitTimer;

    /// <summary>
    /// Set by UpdateTextCoins(true) and cleared only in InitState.
    /// </summary>
    private bool _bHaveUpdateTextCoinsSending;

    private bool _isHubCoca;

    /// <summary>
    /// Gate for the Open* handlers; it is set true in InitState and afterwards follows the
    /// SetStateInteractUI event.
    /// </summary>
    private bool _bEnableInteractButton;

    private int _ExpOld;

    /// <summary>
    /// Handle for the delayed diamond refresh, kept so a newer request can cancel the older one.
    /// </summary>
    private CoroutineHandle _handleTextMeshPro;

    private Action _fOnTimeUpdate;

    private Action<object> _fOnRefreshCash;

    private Action<object> _OnRefreshCoca;

    private Action<object> _OnRefreshSuperCash;

    private Action<object> _OnRefreshDiamonds;

    private Action<object> _OnRefreshCoins;

    private Action<object> _fOnRefreshInteractUi;

    private Action<object> _fOnRefreshLanguage;
}
