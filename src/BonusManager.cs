/*
 * Runs a bonus pickup that appears on a cooldown and pays out a reward after a rewarded ad. A
 * countdown coroutine hides the bonus until the saved claim time plus the cooldown has passed,
 * then shows it and sets _start. While _start is set, no HUD pause is active and interaction is
 * allowed, a mouse-up inside the bonus box opens the bonus dialog and rolls a kind if none is
 * held. A finished ad grants that kind, clears it, saves a fresh claim time, restarts the
 * countdown and closes the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using MEC;
using EasyMobile;

public class BonusManager : Singleton<BonusManager>, IHudController
{
    [SerializeField] [Header("UI")] private UIBonusManager _UiBonusManager;
    [Header("Data")] [SerializeField] 
    private BonusData _BonusData;
    /// <summary>
    /// Centre of the hit box tested in PostPositionBonusReward; the two sizes below give its full
    /// width and height.
    /// </summary>
    [SerializeField] private Transform _TransformBonus;
    [SerializeField] private float _WidthBonusCar;
    [SerializeField] private float _HeightBonusCar;
    
    private BonusKinds.BonusKind _typeBonus;
    private bool _start;
    private bool _pauseTime;
    private bool _isInteract;
    private Vector3 _positionBonus;
    private CoroutineHandle _CoroutineBonus;
    /// <summary>
    /// Kept in a field so OnDestroy can remove the very delegate that was added.
    /// </summary>
    private Action<object> _actionSetStateInteract;
    
    protected override void Awake()
    {
        base.Awake();
        _UiBonusManager.Init();
        RestartBonusCountdown();
        RegisterEvents();
        StateInteractBonus(true);
    }

    protected override void OnDestroy()
    {
        EventBus.RemoveListener(this, GameEvents.GameEventType.SetStateInteractUI, _actionSetStateInteract);
        base.OnDestroy();
    }

    void RegisterEvents()
    {
        // The event payload must be a bool, as it is unboxed directly.
        _actionSetStateInteract = message => Singleton<BonusManager>.Instance.StateInteractBonus((bool)message);
        EventBus.AddListener(this, GameEvents.GameEventType.SetStateInteractUI, _actionSetStateInteract);
    }

    void StateInteractBonus(bool value)
    {
        _isInteract = value;
    }

    private void OnApplicationPause(bool value)
    {
        // False means the app is resuming, so the wait is recomputed from the saved claim time.
        if (!value)
        {
            RestartBonusCountdown();
        }
    }

    private void Update()
    {
        // _pauseTime is set while the bonus HUD is open, so further taps are ignored until it
        // closes.
        if (!_start || _pauseTime || !_isInteract)
            return;

        if (Input.GetMouseButtonUp(0) && !Singleton<ApplicationManager>.Instance.IsDialogEnable)
        {
            PostPositionBonusReward(Singleton<MainGameManager>.Instance.ConvertScreenTouchToPosition());
        }
    }

    void RestartBonusCountdown()
    {
        // Killing first means only one countdown is ever running from here.
        Timing.KillCoroutines(_CoroutineBonus);
        _CoroutineBonus = Timing.RunCoroutine(CountdownBonus());
    }

    IEnumerator<float> CountdownBonus()
    {
        // Seconds left equal the saved claim time minus now plus the cooldown; with a cooldown of
        // 120, a claim 30 s ago gives 90 s, and a claim 200 s ago gives -80, clamped to 0.
        var countdown = (DateTime.Parse(PlayerData.AppearBonus, System.Globalization.CultureInfo.InvariantCulture) - HelperUnits.GetUtcNow()).TotalSeconds + GameBalance.TwoMinutesCooldown;
        if (countdown < 0) countdown = 0;

        // Clearing _start first blocks taps while the bonus shrinks and stays hidden.
        _start = false;
        _TransformBonus
            .DOScale(0, 0.2f)
            .SetEase(DG.Tweening.Ease.InBack);

        yield return Timing.WaitForSeconds(0.2f);
        
        _TransformBonus.gameObject.SetActive(false);
        yield return Timing.WaitForSeconds((float)countdown);
        
        _TransformBonus.gameObject.SetActive(true);
        _TransformBonus.DOComplete(false);
        
        _TransformBonus
            .DOScale(1.2f, 0.2f);
        // After this step the bonus has a scale of zero.
        _TransformBonus.localScale = VectorConstants.ZeroOffset;

        // Set only after the wait, so a restarted or killed countdown leaves the bonus untappable.
        _start = true;
    }

    public void PostPositionBonusReward(Vector3 position)
    {
        if (!_start)
            return;

        _positionBonus = _TransformBonus.position;
        // Strict bounds around the centre: with width 2 and centre x 5, only x strictly between 4
        // and 6 hits, and the edges miss.
        if (position.x > _positionBonus.x - _WidthBonusCar / 2f && position.x < _positionBonus.x + _WidthBonusCar / 2f
            && position.y > _positionBonus.y - _HeightBonusCar / 2f && position.y < _positionBonus.y + _HeightBonusCar / 2f)
        {
            EnableBonusManager();
        }
    }

    public void EnableBonusManager()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        EnableHud();
        // Compares against the enum value 0, so a kind still held from an earlier open is kept
        // rather than rolled again.
        if (_typeBonus == 0)
        {
            RandomBonus();
        }
        _UiBonusManager.SetIcon(_BonusData.FindIconByBonusId16(_typeBonus));
    }

    public void DisableBonusManager()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void EnableHud()
    {
        _UiBonusManager.EnableHud();
        Singleton<UIGameManager>.Instance.EnableHubCoins();
        _pauseTime = true;
    }

    public void DisableHud()
    {
        _UiBonusManager.Close();
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        _pauseTime = false;
    }

    public void RandomBonus()
    {
        _typeBonus = _BonusData.PickWeightedBonusKind1();
    }

    public void WatchAdsForReward()
    {
        // A random box needs a free grid slot; otherwise the player is alerted and no ad is shown.
        if (_typeBonus == BonusKinds.BonusKind.RandomBox && !Singleton<GameManager>.Instance.IsFreeIndexGrid())
        {
            Singleton<ApplicationManager>.Instance.AlertNoMorePark();
            return;
        }

        GalvelioAdManager.instance.ShowRewardedAd("bonus", OnRewardedBonus);
    }

    public void ShowRewardedAdForFreeDiamonds()
    {
        ShowRewardedAdFor(BonusKinds.BonusKind.FreeDiamonds);
    }

    public void ShowRewardedAdForCoins()
    {
        ShowRewardedAdFor(BonusKinds.BonusKind.X5RewardCoins);
    }

    public void ShowRewardedAdForRandomBoxB()
    {
        ShowRewardedAdFor(BonusKinds.BonusKind.RandomBox);
    }

    /// <summary>
    /// WatchAdsForReward for a fixed kind: the kind replaces the rolled one only once the ad has
    /// paid out, then the usual grant, claim stamp, countdown and close follow.
    /// </summary>
    void ShowRewardedAdFor(BonusKinds.BonusKind kind)
    {
        if (kind == BonusKinds.BonusKind.RandomBox && !Singleton<GameManager>.Instance.IsFreeIndexGrid())
        {
            Singleton<ApplicationManager>.Instance.AlertNoMorePark();
            return;
        }

        GalvelioAdManager.instance.ShowRewardedAd("bonus", () =>
        {
            _typeBonus = kind;
            OnRewardedBonus();
        });
    }

    void OnRewardedBonus()
    {
        // Must run before _typeBonus is cleared below, since each grant looks up its quantity by
        // the current kind.
        switch (_typeBonus)
        {
            case BonusKinds.BonusKind.FreeDiamonds:
                RewardFreeDiamonds();
                break;
            case BonusKinds.BonusKind.RandomBox:
                RewardRandomBox();
                break;
            case BonusKinds.BonusKind.X5RewardCoins:
                RewardMultiCoins();
                break;
        }
        _typeBonus = BonusKinds.BonusKind.None;

        // The new claim time is saved before the restart, so the countdown reads it and waits the
        // full cooldown.
        PlayerData.AppearBonus = HelperUnits.GetUtcTimestampInvariant();
        PlayerData.SaveAppearBonus();
        RestartBonusCountdown();
        DisableBonusManager();
    }

    void RewardFreeDiamonds()
    {
        int amount = _BonusData.FindQuantityByBonusId3(_typeBonus);
        // The diamonds are added and saved whether or not the effect below is played.
        PlayerData.Diamonds += amount;
        PlayerData.SaveDiamonds();
        if (Singleton<GameActionManager>.Instance != null)
        {
            Singleton<GameActionManager>.Instance.InstanceFxDiamonds(
                VectorConstants.ZeroOffset,
                Singleton<UIGameManager>.Instance.GetPositionHubDiamonds(),
                amount,
                () => EventBus.Dispatch(Singleton<GameActionManager>.Instance, GameEvents.GameEventType.RefreshUIDiamonds, null));
        }
    }

    void RewardRandomBox()
    {
        int amount = _BonusData.FindQuantityByBonusId3(_typeBonus);
        // Calls SetRandomReward once per unit of quantity; when no GameManager instance exists,
        // nothing is granted.
        for (int i = 0; i < amount; i++)
        {
            if (Singleton<GameManager>.Instance != null)
            {
                Singleton<GameManager>.Instance.SetRandomReward();
            }
        }
    }

    void RewardMultiCoins()
    {
        int amount = _BonusData.FindQuantityByBonusId3(_typeBonus);
        if (Singleton<GameActionManager>.Instance != null)
        {
            // The quantity from the data is passed through as the coin multiplier.
            Singleton<GameActionManager>.Instance.SetMultiRewardCoins(amount);
        }
    }
}
