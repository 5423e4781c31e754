/*
 * Drives one row of a shop list. The row holds an item's price as a mantissa plus exponent and
 * shows the item as locked, unlocked but unavailable, or buyable. A caller sets the row up through
 * the chainable Set methods and then calls UpdateUI with the lock and availability flags. SetLevel
 * must come before SetPrices, because SetPrices reads the purchase count saved under that level.
 * TouchDown checks for free grid space, charges the chosen currency, saves it and requests a box
 * reward. For Cash and Coca it also raises the price of the next purchase. RefreshInteract
 * re-checks the balance so the buy button follows the player's funds.
 */
using System;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class UIItemView : MonoBehaviour
{
    [SerializeField]
    [Header("References")]
    private Image _IconItem;

    [Header("References")]
    [SerializeField]
    private Image _IconBuy;

    [SerializeField]
    [Header("References")]
    private Image _ImageProcessEarning;

    [SerializeField]
    [Header("References")]
    private Image _ImageProcessTime;

    [Header("References")]
    [SerializeField]
    private Text _TextName;

    [Header("References")]
    [SerializeField]
    private Text _TextPrices;

    [SerializeField]
    [Header("Data")]
    private CurrencyImage _CurrencyImage;

    [Header("References")]
    [SerializeField]
    private Button _BuyButton;

    [Header("Banner")]
    [SerializeField]
    private Transform _TransformBanner;

    [SerializeField]
    private Text _TextDiscount;

    [SerializeField]
    [Header("Language")]
    private Text _LabelSpeed;

    [Header("Language")]
    [SerializeField]
    private Text _LabelEarning;

    /// <summary>
    /// Level index of the item. It is the key for the saved purchase count and the level passed to
    /// GameManager when a reward is granted.
    /// </summary>
    private int _IndexLevelItem;

    /// <summary>
    /// Mantissa of the current price. It is always paired with _PricesExponent and renormalised by
    /// HelperUnits.ScaleDownMantissa after every multiplication.
    /// </summary>
    private double _Prices;

    private int _PricesExponent;

    private float _Multiply;

    private float _EarningTiming;

    /// <summary>
    /// Fraction taken off the base price. For example, 0.2 removes a fifth and is shown on the
    /// banner as "20%".
    /// </summary>
    private float _DiscountValue;

    private float _TimingValue;

    private string _NameItem;

    private bool _IsUnlock;

    private bool _IsAvailable;

    /// <summary>
    /// Number of times this level has been bought. Each purchase multiplies the price by _Multiply
    /// once.
    /// </summary>
    private int _IndexLevelItemPlayer;

    private CurrencyCatalog.CurrencyKind _TypeCurrency;

    /// <summary>
    /// Grants the reward for this level, then refreshes the coin text and asks ShopManager to
    /// refresh the interactivity of every item view.
    /// </summary>
    private void SpawnBoxReward()
    {
        Singleton<GameManager>.Instance.SetBoxReward(_IndexLevelItem);
        Singleton<UIGameManager>.Instance.UpdateTextCoins(true);
        Singleton<ShopManager>.Instance.RefreshInteractItemView();
    }

    public void UpdateUI(bool isUnlock, bool isAvailable)
    {
        _IsUnlock = isUnlock;
        _IsAvailable = isAvailable;
        // A locked row hides its name and price, empties both progress bars, shows the lock icon
        // and disables buying.
        if (!_IsUnlock)
        {
            _IconItem.color = new Color(0f, 0f, 0f, 0.3f);
            _TextName.text = "????";
            _TextPrices.text = "????";
            _TextPrices.color = Color.white;
            _ImageProcessEarning.fillAmount = 0f;
            _ImageProcessTime.fillAmount = 0f;
            _IconBuy.sprite = _CurrencyImage.GetSprite(CurrencyCatalog.CurrencyKind.Lock);
            _BuyButton.interactable = false;
            if (_TransformBanner.gameObject.activeSelf)
            {
                _TransformBanner.gameObject.SetActive(false);
            }
        }
        else
        {
            _IconItem.color = Color.white;
            _TextName.text = _NameItem;
            // An unlocked but unavailable row shows its name but masks its price with the lock
            // icon.
            if (_IsAvailable)
            {
                _TextPrices.text = Singleton<ApplicationManager>.Instance.AppendFromUnit(_Prices, _PricesExponent, true);
                _IconBuy.sprite = _CurrencyImage.GetSprite(_TypeCurrency);
                if (_DiscountValue > 0f)
                {
                    // The fraction is scaled to a percent with at most one decimal. For example,
                    // 0.125 becomes "12.5%" and 0.1234 becomes "12.3%".
                    _TextDiscount.text = $"{(_DiscountValue * 100f).ToString("#0.#")}%";
                    if (!_TransformBanner.gameObject.activeSelf)
                    {
                        _TransformBanner.gameObject.SetActive(true);
                    }
                }
                else if (_TransformBanner.gameObject.activeSelf)
                {
                    _TransformBanner.gameObject.SetActive(false);
                }
            }
            else
            {
                _TextPrices.text = "????";
                _IconBuy.sprite = _CurrencyImage.GetSprite(CurrencyCatalog.CurrencyKind.Lock);
                if (_TransformBanner.gameObject.activeSelf)
                {
                    _TransformBanner.gameObject.SetActive(false);
                }
            }

            _ImageProcessEarning.fillAmount = _EarningTiming;
            _ImageProcessTime.fillAmount = _TimingValue;
            // The button is first enabled from availability alone, and RefreshInteract then
            // narrows it by the current balance.
            _BuyButton.interactable = _IsAvailable;
            RefreshInteract();
        }

        RefreshLanguage();
    }

    public UIItemView SetPrices(double basePrice, int baseExponent, float multiply, float discount)
    {
        _IndexLevelItemPlayer = PlayerData.GetShopBuyTime(_IndexLevelItem);
        _Multiply = multiply;
        _DiscountValue = discount;
        // The discount is applied to the base price before any level scaling. For example, base
        // 100 with discount 0.2 gives 80.
        _Prices = basePrice - basePrice * discount;
        _PricesExponent = baseExponent;
        // Applies _Multiply raised to the purchase count in chunks of at most five powers,
        // renormalising after each chunk to keep the double in range. For example, a count of 7
        // applies power 5 and then power 2. A count of 0 applies power 0, which leaves the price
        // unchanged. A negative count skips the loop.
        int i = _IndexLevelItemPlayer;
        while (i > -1)
        {
            if (i > 5)
            {
                _Prices *= Math.Pow(_Multiply, 5.0);
                HelperUnits.ScaleDownMantissa(ref _Prices, ref _PricesExponent);
                i -= 5;
                continue;
            }

            _Prices *= Math.Pow(_Multiply, i);
            HelperUnits.ScaleDownMantissa(ref _Prices, ref _PricesExponent);
            break;
        }

        return this;
    }

    public void RefreshLanguage()
    {
        _LabelSpeed.text = ApplicationLanguage.Text_label_speed;
        _LabelEarning.text = ApplicationLanguage.Text_label_earning;
    }

    public UIItemView SetIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }

    /// <summary>
    /// Runs after a paid Cash or Coca purchase. It applies one more factor of _Multiply, saves the
    /// new count and redraws the row as unlocked and available.
    /// </summary>
    private void IncreasePlayerLevel()
    {
        _IndexLevelItemPlayer++;
        _Prices *= _Multiply;
        HelperUnits.ScaleDownMantissa(ref _Prices, ref _PricesExponent);
        PlayerData.SaveShopBuyTime(_IndexLevelItem, _IndexLevelItemPlayer);
        UpdateUI(true, true);
    }

    public UIItemView SetPosition(Vector3 position)
    {
        base.transform.localPosition = position;
        return this;
    }

    public UIItemView SetEarning(float earning)
    {
        _EarningTiming = earning;
        // The bar is only filled when the image is assigned, but the value is kept either way and
        // reused by UpdateUI.
        if (_ImageProcessEarning != null)
        {
            _ImageProcessEarning.fillAmount = _EarningTiming;
        }

        return this;
    }

    public void RefreshInteract()
    {
        // Locked and unavailable rows stay switched off, whatever the balance.
        if (!_IsUnlock || !_IsAvailable)
        {
            return;
        }

        // Diamonds compare the integer balance against the price truncated to an int. Any other
        // kind, such as Ads, leaves the button as UpdateUI set it.
        switch (_TypeCurrency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
                _BuyButton.interactable = HelperUnits.IsGreaterOrEqual(PlayerData.Coins, PlayerData.CoinsUnit, _Prices, _PricesExponent);
                break;
            case CurrencyCatalog.CurrencyKind.Coca:
                _BuyButton.interactable = HelperUnits.IsGreaterOrEqual(PlayerData.Coca, PlayerData.CocaUnit, _Prices, _PricesExponent);
                break;
            case CurrencyCatalog.CurrencyKind.Diamonds:
                _BuyButton.interactable = PlayerData.Diamonds >= (int)_Prices;
                break;
        }
    }

    public UIItemView SetTiming(float timing)
    {
        _TimingValue = timing;
        if (_ImageProcessTime != null)
        {
            _ImageProcessTime.fillAmount = _TimingValue;
        }

        return this;
    }

    public void TouchDown()
    {
        if (!_IsAvailable)
        {
            return;
        }

        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        // The free grid check comes before any charge, so the player is never charged when there
        // is no room for the reward.
        if (!Singleton<GameManager>.Instance.IsFreeIndexGrid())
        {
            Singleton<ApplicationManager>.Instance.AlertNoMorePark();
            return;
        }

        switch (_TypeCurrency)
        {
            // Ad rewards are granted without a charge and without raising the price.
            case CurrencyCatalog.CurrencyKind.Ads:
                SpawnBoxReward();
                break;
            case CurrencyCatalog.CurrencyKind.Cash:
                // A negated IsLessThan means the balance is at least the price.
                if (!HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Prices, _PricesExponent))
                {
                    // The scaled difference is written straight back into the player's balance
                    // fields, which are then saved.
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Prices, _PricesExponent, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    PlayerData.SaveCoins();
                    SpawnBoxReward();
                    IncreasePlayerLevel();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins);
                }
                break;
            case CurrencyCatalog.CurrencyKind.Coca:
                if (!HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Prices, _PricesExponent))
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Prices, _PricesExponent, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    SpawnBoxReward();
                    IncreasePlayerLevel();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoca);
                }
                break;
            // A diamond purchase grants the reward but does not call IncreasePlayerLevel, so its
            // price does not rise.
            case CurrencyCatalog.CurrencyKind.Diamonds:
                if (PlayerData.Diamonds >= _Prices)
                {
                    PlayerData.Diamonds -= (int)_Prices;
                    PlayerData.SaveDiamonds();
                    SpawnBoxReward();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUIDiamonds);
                }
                break;
        }
    }

    public UIItemView SetCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _TypeCurrency = currency;
        return this;
    }

    public UIItemView SetLevel(int level)
    {
        _IndexLevelItem = level;
        return this;
    }

    public int  GetLevel()
    {
        return _IndexLevelItem;
    }

    /// <summary>
    /// The name is only shown once the row is unlocked; locked rows display "????".
    /// </summary>
    public UIItemView SetName(string name)
    {
        _NameItem = name;
        return this;
    }
}
