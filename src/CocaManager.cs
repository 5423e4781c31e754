using UnityEngine;

/// <summary>
/// The currency exchange: moves a chosen share of the player's coins into coca, one for one. The
/// share goes in tenths of the coin balance (Min one tenth, Max all of it), so it keeps its meaning
/// at any size of balance; UICocaManager's buttons step it and show the amount it stands for.
/// </summary>
public class CocaManager : Singleton<CocaManager>, IHudController
{
    [SerializeField] [Header("UI")] private UICocaManager _UiCocaManager;

    private const int MinStep = 1;
    private const int MaxStep = 10;

    private int _Step = MinStep;
    private double _ExchangeValue;
    private int _ExchangeUnit;

    protected override void Awake()
    {
        base.Awake();
        _UiCocaManager.Init();
    }

    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiCocaManager.EnableHud();
        Singleton<UIGameManager>.Instance.EnableHubCoins();
        _Step = MinStep;
        RefreshExchangeValue();
    }

    public void DisableHud()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiCocaManager.Close();
        Singleton<UIGameManager>.Instance.EnableHubLevel();
    }

    public void PlusValue()
    {
        _Step = Mathf.Clamp(_Step + 1, MinStep, MaxStep);
        RefreshExchangeValue();
    }

    public void MinusValue()
    {
        _Step = Mathf.Clamp(_Step - 1, MinStep, MaxStep);
        RefreshExchangeValue();
    }

    public void MinValue()
    {
        _Step = MinStep;
        RefreshExchangeValue();
    }

    public void MaxValue()
    {
        _Step = MaxStep;
        RefreshExchangeValue();
    }

    /// <summary>
    /// Takes the shown amount from the coins and adds it to the coca, saves both and refreshes
    /// their labels. With no coins there is nothing to move.
    /// </summary>
    public void ExchangeValue()
    {
        RefreshExchangeValue();
        if (_ExchangeValue <= 0d)
        {
            return;
        }
        HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _ExchangeValue, _ExchangeUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
        HelperUnits.AddScaled(ref PlayerData.Coca, ref PlayerData.CocaUnit, _ExchangeValue, _ExchangeUnit);
        PlayerData.SaveCoins();
        PlayerData.SaveCoca();
        Singleton<UIGameManager>.Instance.UpdateTextCoins();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins);
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoca);
        RefreshExchangeValue();
    }

    /// <summary>
    /// The amount is the chosen tenths of the current coins, shown white, or red when it is zero.
    /// </summary>
    private void RefreshExchangeValue()
    {
        HelperUnits.MultiplyScaled(out _ExchangeValue, out _ExchangeUnit, PlayerData.Coins, PlayerData.CoinsUnit, _Step / (double)MaxStep, 0);
        HelperUnits.ScaleUpMantissa(ref _ExchangeValue, ref _ExchangeUnit);
        Color color = _ExchangeValue > 0d ? Color.white : Color.red;
        _UiCocaManager.UpdateTextExchangeValue(Singleton<ApplicationManager>.Instance.AppendFromUnit(_ExchangeValue, _ExchangeUnit, false), color);
    }
}
