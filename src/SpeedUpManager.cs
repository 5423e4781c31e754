/*
 * Runs a speed-up countdown kept in PlayerData.PlayTime, in seconds, and keeps the speed-up UI and
 * event listeners in step with it. Awake loads any remaining time, initializes the UI and starts a
 * MEC coroutine that ticks once a second, lowering and saving the stored time and dispatching
 * SpeedUp false when it reaches zero. Buying with diamonds or watching a rewarded ad adds 180
 * seconds through AddSpeedUP, which restarts the count and dispatches SpeedUp true. EnableHud and
 * DisableHud show and hide the panel through ApplicationManager and UIGameManager.
 */
using System;
using System.Collections.Generic;
using EasyMobile;
using MEC;
using UnityEngine;

public class SpeedUpManager : Singleton<SpeedUpManager>, IHudController
{
    [SerializeField, Header("UI")]
    UISpeedUpManager _UiSpeedUpManager;

    /// <summary>
    /// Gates the per-second decrement in the coroutine; while it is set, _cntTimeBySec is the
    /// source that PlayTime is overwritten from.
    /// </summary>
    bool _isCntSpeedUp;
    bool _isInit;
    bool _isEnableSpeedUp;
    int _cntTimeBySec = 0;

    public void UnRegisterSpeedUpHub(Action<bool> act)
    {
        if (_UiSpeedUpManager != null)
        {
            _UiSpeedUpManager.onEnableDisableUI -= act;
        }
    }

    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiSpeedUpManager.EnableHub();
        _UiSpeedUpManager.UpdateTimeProcess();
        Singleton<UIGameManager>.Instance.EnableHubCoins();
        // True only when PlayTime is exactly zero at the moment the hud opens.
        _isEnableSpeedUp = PlayerData.PlayTime == 0;
    }

    protected override void Awake()
    {
        base.Awake();
        GetTimeSpeedUp();
        InitSpeedUp();
        StartCntSpeedUp();
    }

    void GetTimeSpeedUp()
    {
        // With no stored time, counting stays off and no SpeedUp event is sent.
        if (PlayerData.PlayTime <= 0)
        {
            return;
        }

        _cntTimeBySec = PlayerData.PlayTime;
        _isCntSpeedUp = true;

        EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, true);
    }

    void StartCntSpeedUp()
    {
        Timing.RunCoroutine(IE_CntInit2ShowBtnSpeedUp());
    }

    IEnumerator<float> IE_CntInit2ShowBtnSpeedUp()
    {
        // OnDestroy clears _isInit, so the loop exits after its current one-second wait.
        while (_isInit)
        {
            if (_isCntSpeedUp)
            {
                // Clearing _isCntSpeedUp here means SpeedUp false is dispatched once, not on every
                // later tick.
                if (_cntTimeBySec == 0)
                {
                    _isCntSpeedUp = false;
                    _UiSpeedUpManager.DisableTimeProcess();
                    PlayerData.SaveTime();
                    EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, false);
                }
                else
                {
                    _cntTimeBySec--;
                    PlayerData.PlayTime = _cntTimeBySec;
                    _UiSpeedUpManager.UpdateTimeProcess();
                    PlayerData.SaveTime();
                }
            }
            yield return Timing.WaitForSeconds(1);
        }
    }

    protected override void OnDestroy()
    {
        // Clearing _isInit ends the tick loop, and the remaining time is saved before the
        // singleton is torn down.
        _isInit = false;
        PlayerData.SaveTime();
        base.OnDestroy();
    }

    public void RegisterSpeedUpTime(Action<string> act)
    {
        if (_UiSpeedUpManager != null)
        {
            _UiSpeedUpManager.onEnableDisableUIText += act;
        }
    }

    public void UnRegisterSpeedUpTime(Action<string> act)
    {
        if (_UiSpeedUpManager != null)
        {
            _UiSpeedUpManager.onEnableDisableUIText -= act;
        }
    }

    private void InitSpeedUp()
    {
        _isInit = true;

        _UiSpeedUpManager.Init();
        _UiSpeedUpManager.UpdateTimeProcess();
    }

    public void ReInit()
    {
        GetTimeSpeedUp();
        InitSpeedUp();

        // GetTimeSpeedUp can only switch counting on, so this branch switches it off and hides the
        // timer when no time is left.
        if (PlayerData.PlayTime <= 0)
        {
            _isCntSpeedUp = false;
            _UiSpeedUpManager.DisableTimeProcess();
            EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, false);
        }
    }

    public void DisableHud()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiSpeedUpManager.DisableHub();
        Singleton<UIGameManager>.Instance.EnableHubLevel();
    }

    public void RegisterSpeedUpHub(Action<bool> act)
    {
        if (_UiSpeedUpManager != null)
        {
            _UiSpeedUpManager.onEnableDisableUI += act;
        }
    }

    public bool IsEnableSpeedUp()
    {
        return PlayerData.PlayTime > 0;
    }

    public void AddSpeedUP(int number)
    {
        // Added time is clamped to 0..720, so 650 + 180 gives 720, and a negative number can lower
        // the time but never below zero.
        PlayerData.PlayTime = Mathf.Clamp(PlayerData.PlayTime + number, 0, 720);
        _UiSpeedUpManager.UpdateTimeProcess();
        _UiSpeedUpManager.EnableTimeProcess();
        _cntTimeBySec = PlayerData.PlayTime;
        PlayerData.SaveTime();
        _isCntSpeedUp = true;
        EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, true);
    }

    public void BuySpeedUpDiamonds()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        // A balance equal to the cost is enough: with a cost of 50 and 50 diamonds, the purchase
        // goes through and leaves 0.
        if (GameBalance.CashTotal > PlayerData.Diamonds)
        {
            return;
        }

        PlayerData.Diamonds -= GameBalance.CashTotal;
        PlayerData.SaveDiamonds();

        AddSpeedUP(180);

        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUIDiamonds, null);
    }

    public void FreeSpeedUp()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        GalvelioAdManager.instance.ShowRewardedAd("speedup", Singleton<SpeedUpManager>.Instance.AddSpeedUP180);
    }

    public static int SpeedUpStatus
    {
        // 2 means speed-up time remains; 1 means none.
        get { return PlayerData.PlayTime > 0 ? 2 : 1; }
    }

    private void AddSpeedUP180()
    {
        // The WatchAds tutorial step is completed before the 180 seconds are granted.
        TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.WatchAds, false);
        AddSpeedUP(180);
    }
}
