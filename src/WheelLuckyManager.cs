/*
 * Runs the lucky wheel: a spin costs one stored turn and a rewarded ad, lands the wheel on a
 * rolled prize, and pays it out when the player taps. Turns come back from the time elapsed since
 * the saved spin timestamp, capped at three. DoSpinLuckyWheel's ad callback calls
 * DoCallSpinWheelLucky, which rotates the wheel and sets isLocked. TapToGetReward then calls
 * DoCompletedRotation, and each payout clears the lock. A one-second coroutine counts down to the
 * next turn while the wheel is shown, and RefreshTime recalculates turns from the timestamp
 * whenever the HUD opens or the app resumes.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using EasyMobile;
using MEC;
using UnityEngine;
using UnityEngine.UI;

public class WheelLuckyManager : Singleton<WheelLuckyManager>, IHudController
{
    [SerializeField]
    [Header("UI")]
    private UIWheelLucky _UiWheelLucky;

    [SerializeField]
    private WheelLuckyData _WheelLuckyData;

    [SerializeField]
    private float _SpeedRotation;

    [SerializeField]
    private int _MaxRoundRotation;

    [SerializeField]
    private int _MaxPartItem;

    /// <summary>
    /// TapToGetReward does nothing unless this is true; OnCompletedRotation clears it.
    /// </summary>
    public bool IsReadyToGetReward;

    /// <summary>
    /// True from a spin until its reward is paid. While true, new spins and closing the dialog are
    /// refused.
    /// </summary>
    private bool isLocked = false;

    private bool IsInited;

    private bool IsShowing;

    private bool IsCountDown = false;

    private RewardDefinitions.RewardKind _LuckyWheelType;

    /// <summary>
    /// Decremented once per second by RefreshCoroutine, so it holds seconds left until the next
    /// turn.
    /// </summary>
    private int _TimeMinutes;

    public void DoSpinLuckyWheel()
    {
        if (isLocked)
        {
            return;
        }

        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        // This is checked before the ad, so no ad is shown when no turns are left.
        if (PlayerData.SpinTurns == 0)
        {
            return;
        }
        
        GalvelioAdManager.instance.ShowRewardedAd("spin" , () =>
        {
            Singleton<WheelLuckyManager>.Instance.DoCallSpinWheelLucky();
        });
    }

    protected override void OnDestroy()
    {
        IsInited = false;
        base.OnDestroy();
    }

    public void OnCompletedRotation()
    {
        IsReadyToGetReward = false;
        _UiWheelLucky.EnableAnimationReward(_WheelLuckyData.ImageForReward(_LuckyWheelType));
    }

    protected override void Awake()
    {
        // LoadData sets IsInited before Init starts the coroutine, whose loop runs only while
        // IsInited is true.
        base.Awake();
        LoadData();
        Init();
    }

    private void Init()
    {
        Timing.RunCoroutine(RefreshCoroutine());
    }
    
    private void UnLockGetRotate()
    {
        isLocked = false;
    }

    private void ExecuteGetDiamonds()
    {
        int reward = _WheelLuckyData.AmountForReward(_LuckyWheelType);
        PlayerData.Diamonds += reward;
        PlayerData.SaveDiamonds();
        if (GameActionManager.Instance != null)
        {
            GameActionManager.Instance.InstanceFxDiamonds(VectorConstants.ZeroOffset,
                Singleton<UIGameManager>.Instance.GetPositionHubDiamonds(), reward, delegate
                {
                    EventBus.Dispatch(Singleton<GameActionManager>.Instance, GameEvents.GameEventType.RefreshUIDiamonds, null);
                });
        }

        UnLockGetRotate();
    }

    private void ExecuteGetMoreTurn()
    {
        int reward = _WheelLuckyData.AmountForReward(_LuckyWheelType);
        if (Singleton<SpeedUpManager>.Instance != null)
        {
            Singleton<SpeedUpManager>.Instance.AddSpeedUP(reward);
        }

        UnLockGetRotate();
    }

    private void DoCallSpinWheelLucky()
    {
        _LuckyWheelType = _WheelLuckyData.RollPrize();
        int numberChestReward = _WheelLuckyData.RewardSlotScan(_LuckyWheelType);
        // The angle is full rounds plus the slot's start plus half a slot, to stop at the slot's
        // centre. With 5 rounds, 8 parts and slot 2, that is 1800 + 90 + 22.5 = 1912.5.
        float k = 360 * _MaxRoundRotation + 360 / _MaxPartItem * numberChestReward + 360 / _MaxPartItem / 2f;
        _UiWheelLucky.SetRotation(k, _SpeedRotation);
        // Leaving a full stock of turns starts the regeneration clock now; below three,
        // RefreshTime already keeps the timestamp running.
        if (PlayerData.SpinTurns == 3)
        {
            PlayerData.TimeSpin = HelperUnits.GetUtcTimestampInvariant();
            PlayerData.SaveTimeSpin();
        }

        PlayerData.SpinTurns--;
        PlayerData.SaveSpinTurns();
        // The lock is set after the save, so it holds until a payout calls UnLockGetRotate.
        isLocked = true;
        RefreshTime();
    }

    private void ExecuteGetVipChest()
    {
        // Each unit of the amount grants one random reward; an amount of zero or less grants
        // nothing.
        for (int i = _WheelLuckyData.AmountForReward(_LuckyWheelType); i > 0; i--)
        {
            if (GameManager.Instance != null)
            {
                GameManager.Instance.SetRandomReward();
            }
        }

        UnLockGetRotate();
    }

    public void DoCompletedRotation()
    {
        switch (_LuckyWheelType)
        {
            case RewardDefinitions.RewardKind.X5RewardCoins:
                ExecuteGetMultipleReward();
                break;
            case RewardDefinitions.RewardKind.Diamonds:
                ExecuteGetDiamonds();
                break;
            case RewardDefinitions.RewardKind.SpeedUp:
                ExecuteGetMoreTurn();
                break;
            case RewardDefinitions.RewardKind.Box:
                ExecuteGetVipChest();
                break;
            default:
                // An unhandled kind throws before any unlock, so isLocked stays true.
                throw new ArgumentOutOfRangeException();
        }
    }

    private void LoadData()
    {
        IsInited = true;
        _UiWheelLucky.InitIcons(_WheelLuckyData);
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            RefreshTime();
        }
    }

    private IEnumerator<float> RefreshCoroutine()
    {
        // Clearing IsInited in OnDestroy ends this loop at its next one-second tick.
        while (IsInited)
        {
            // The countdown only advances while the HUD is shown. Time spent hidden is recovered
            // by RefreshTime from the saved timestamp.
            if (IsCountDown && IsShowing)
            {
                if (_TimeMinutes > 0)
                {
                    _TimeMinutes--;
                }
                else
                {
                    IsCountDown = false;
                    _TimeMinutes = 0;
                    // At zero, RefreshTime grants the earned turn and restarts the countdown if
                    // turns are still below three.
                    RefreshTime();
                }

                _UiWheelLucky.UpdateTimeNextSpin(HelperUnits.FormatTime(_TimeMinutes));
            }

            yield return Timing.WaitForSeconds(1f);
        }
    }

    private void ExecuteGetMultipleReward()
    {
        int reward5X = _WheelLuckyData.AmountForReward(_LuckyWheelType);
        if (GameActionManager.Instance != null)
        {
            GameActionManager.Instance.SetMultiRewardCoins(reward5X);
        }

        UnLockGetRotate();
    }

    public void EnableWheelLuckyManager()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        EnableHud();
    }

    public void RefreshTime()
    {
        double totalSeconds = (HelperUnits.GetUtcNow() - DateTime.Parse(PlayerData.TimeSpin, System.Globalization.CultureInfo.InvariantCulture))
            .TotalSeconds;
        if (totalSeconds <= 0)
        {
            totalSeconds = 0;
        }

        // The cap of 1800 seconds limits how many turns can be earned while away.
        if (totalSeconds > 1800)
        {
            totalSeconds = 1800;
        }

        // This is whole intervals elapsed. For example, 1300 s against a 600 s interval gives 2
        // turns.
        int numberAdd = (int)(totalSeconds - totalSeconds % GameBalance.TenMinutesSeconds) / GameBalance.TenMinutesSeconds;
        PlayerData.SpinTurns = Mathf.Clamp(PlayerData.SpinTurns + numberAdd, 0, 3);
        PlayerData.SaveSpinTurns();
        // The elapsed time is not reduced modulo the interval, so after any earned turn this goes
        // to zero or below.
        totalSeconds = GameBalance.TenMinutesSeconds - totalSeconds;
        if (PlayerData.SpinTurns == 3)
        {
            totalSeconds = 0;
        }

        // A due interval with turns still missing resets the timestamp to now and starts a full
        // interval.
        if (PlayerData.SpinTurns < 3 && totalSeconds <= 0)
        {
            totalSeconds = GameBalance.TenMinutesSeconds;
            PlayerData.TimeSpin = HelperUnits.GetUtcTimestampInvariant();
            PlayerData.SaveTimeSpin();
        }

        _TimeMinutes = (int)totalSeconds;
        // Countdown stays on while turns are below three, even when no seconds remain.
        IsCountDown = _TimeMinutes > 0 || PlayerData.SpinTurns < 3;
        _UiWheelLucky.RefreshTimeSpin(IsCountDown);
        _UiWheelLucky.UpdateTimeNextSpin(HelperUnits.FormatTime(_TimeMinutes));
        _UiWheelLucky.RefreshUINumberSpin();
    }

    public void TapToGetReward()
    {
        if (!IsReadyToGetReward)
        {
            return;
        }

        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        DoCompletedRotation();
        _UiWheelLucky.CloseReward();
    }

    public void DisableHud()
    {
        _UiWheelLucky.Close();
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        IsShowing = false;
    }

    public void DisableWheelLuckyManager()
    {
        if (isLocked)
        {
            return;
        }

        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void EnableHud()
    {
        _UiWheelLucky.EnableHud();
        Singleton<UIGameManager>.Instance.EnableHubCoins();
        // Turns and the timer are recalculated before IsShowing lets the coroutine count.
        RefreshTime();
        IsShowing = true;
    }
}
