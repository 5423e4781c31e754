using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One shop entry for an equipment upgrade. The setters only store a value or set a sprite or text,
/// and return this so they can be chained. The buy/owned panels and the price text change only when
/// a refresh method such as UpdateView runs. The entry's level, price and currency come from
/// whoever builds it, and EquipmentManager is asked each time whether that level is owned or
/// unlocked.
/// </summary>
public class UIOtherView : MonoBehaviour
{
    [Header("References")]
    [SerializeField] private Image _IconItem = default;
    [Header("References")]
    [SerializeField] private Image _IconBuy = default;
    [SerializeField] private Text _TextName = default;
    [SerializeField] private Text _TextPrices = default;
    [SerializeField] private Text _TextDescriptions = default;
    [Header("References")]
    [SerializeField] private Button _BuyButton = default;
    [Header("Data")]
    [SerializeField] private CurrencyImage _CurrencyImage = default;
    [Header("UI")]
    [SerializeField] private Transform _TransformBuyActive = default;
    [Header("UI")]
    [SerializeField] private Transform _TransformOwnedActive = default;
    [Header("Language")]
    [SerializeField] private Text _LabelOwned = default;
    /// <summary>
    /// Defaults to the enum's zero value until a setter runs. The purchase and refresh methods use
    /// whatever value is stored.
    /// </summary>
    private EquipmentKeys.AbilityKind _Ability;
    private CurrencyCatalog.CurrencyKind _Currency;
    /// <summary>
    /// Level this entry sells. It is written only by the level setters and never changed by a
    /// purchase.
    /// </summary>
    private int _Level;
    /// <summary>
    /// Mantissa of the price. It is only meaningful together with _PriceUnit, and the two are
    /// always written as a pair through the price setters.
    /// </summary>
    private float _Price;
    /// <summary>
    /// Unit suffix index that goes with _Price, matching the K/M/B/T units used by HelperUnits.
    /// </summary>
    private int _PriceUnit;
    /// <summary>
    /// Bonus stored as a fraction. The description multiplies it before display, so a value of 0.15
    /// displays as "15".
    /// </summary>
    private float _Percent;
    /// <summary>
    /// Đặt level cho đối tượng.
    /// </summary>
    /// <param name="level"> Level do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView WithLevel(int level)
    {
        // Stores the level only. Call a refresh method afterwards for the owned or locked state to
        // reflect it.
        _Level = level;
        return this;
    }
    /// <summary>
    /// Completion step that sets the ability level, sends the ability-specific events, then
    /// refreshes the shop. It does not touch any currency, because callers deduct and save before
    /// calling it.
    /// </summary>
    private void RestUICompleted()
    {
        Singleton<EquipmentManager>.Instance.SetAbility(_Ability, _Level);
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.None:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins, null);
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEquipmentLevel, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.IncreaseEarnCoins));
                break;
            }
            case EquipmentKeys.AbilityKind.DiscountBuy:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, null);
                break;
            }
        }
        Singleton<ShopManager>.Instance.RefreshOtherView();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateDiscountBuy, null);
    }
    /// <summary>
    /// Same order as CommitPurchase: record the level, send ability-specific events, refresh the
    /// shop, then send the closing event.
    /// </summary>
    private void FinishPurchase()
    {
        Singleton<EquipmentManager>.Instance.SetAbility(_Ability, _Level);
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshRunLineOffer, null);
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshAbilityInfo, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.None));
                break;
            }
            case EquipmentKeys.AbilityKind.OfflineEarning:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateDiscountBuy, null);
                break;
            }
        }
        Singleton<ShopManager>.Instance.RefreshOtherView();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEarningCoins, null);
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int CurrentLevel()
    {
        // Returns the cached level set on this entry, not the level recorded in EquipmentManager.
        return _Level;
    }
    /// <summary>
    /// Đặt giá trị vị trí cho đối tượng.
    /// </summary>
    /// <param name="position"> Giá trị vị trí do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView WithPosition(Vector3 position)
    {
        // Sets a local position, so the value is relative to the parent transform of the shop
        // list.
        this.transform.localPosition = position;
        return this;
    }
    public UIOtherView WithAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    public void LocalizeOwnedLabel()
    {
        // Reads the owned label from ApplicationLanguage each time it is called, so calling it
        // again after a language switch updates the text.
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView WithPrice(float price, int unit)
    {
        // Both fields are stored before ScaleUpMantissa runs, because it works on them in place
        // through ref. Storing them after the call would discard its adjustment. The stored pair
        // can therefore differ from the arguments passed in.
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    public UIOtherView SetAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    public UIOtherView AssignAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView WithIconItem(Sprite icon)
    {
        // Sets the item artwork immediately. Unlike the buy icon, no refresh method ever changes
        // it.
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView WithName(string name)
    {
        // Writes the display name straight to the label, with no localization applied here.
        _TextName.text = name;
        return this;
    }
    public UIOtherView WithCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        // The buy icon changes immediately, but a later refresh may replace it with the lock
        // sprite while the level is still locked.
        _IconBuy.sprite = _CurrencyImage.LookupSprite(currency);
        return this;
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView AssignCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.FindSprite(currency);
        return this;
    }
    /// <summary>
    /// Same order as CommitPurchase, with its own set of ability-specific events.
    /// </summary>
    private void ConfirmPurchase()
    {
        Singleton<EquipmentManager>.Instance.SetAbility(_Ability, _Level);
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.None:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins, null);
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateAbilityBonus, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.IncreaseEarnCoins));
                break;
            }
            case EquipmentKeys.AbilityKind.AutoCollect:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.AdLoadingCompleted, null);
                break;
            }
        }
        Singleton<ShopManager>.Instance.RefreshOtherView();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoca, null);
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView AssignIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    public UIOtherView SetCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.GetSprite(currency);
        return this;
    }
    /// <summary>
    /// Same order as CommitPurchase, but the shop refresh goes through RequestOtherViewRefresh.
    /// </summary>
    private void ApplyPurchase()
    {
        Singleton<EquipmentManager>.Instance.SetAbility(_Ability, _Level);
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshRunLineOffer, null);
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshEarningInfo, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.IncreaseEarnCoins));
                break;
            }
            case EquipmentKeys.AbilityKind.MultiRewardCoins:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.AdLoadingCompleted, null);
                break;
            }
        }
        Singleton<ShopManager>.Instance.RequestOtherViewRefresh();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshRunLineOffer, null);
    }
    /// <summary>
    /// Đặt giá trị vị trí cho đối tượng.
    /// </summary>
    /// <param name="position"> Giá trị vị trí do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetPosition(Vector3 position)
    {
        this.transform.localPosition = position;
        return this;
    }
    public void ShowOwnedLabel()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ChangeCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.SpriteFor(currency);
        return this;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int ReadLevel()
    {
        return _Level;
    }
    public UIOtherView ChangeAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    /// <summary>
    /// Đặt level cho đối tượng.
    /// </summary>
    /// <param name="level"> Level do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetLevel(int level)
    {
        _Level = level;
        return this;
    }
    /// <summary>
    /// Đặt giá trị vị trí cho đối tượng.
    /// </summary>
    /// <param name="position"> Giá trị vị trí do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView AssignPosition(Vector3 position)
    {
        this.transform.localPosition = position;
        return this;
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ReplaceCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.FindSprite(currency);
        return this;
    }
    public void UpdateOwnedLabel()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView AssignPrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ChangeIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int FetchLevel()
    {
        return _Level;
    }
    public void ResetOwnedLabel()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Completion step shared by several purchase paths. SetAbility runs first so that listeners
    /// reacting to the events below already see the new level. Abilities not named in the switch
    /// get only the shop refresh and the final event.
    /// </summary>
    private void CommitPurchase()
    {
        // _Level is the level being bought. EquipmentManager records it as is, with no increment
        // here.
        Singleton<EquipmentManager>.Instance.SetAbility(_Ability, _Level);
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEarningCoins, null);
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUIEquipments, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.IncreaseEarnCoins));
                break;
            }
            case EquipmentKeys.AbilityKind.DiscountBuy:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateDiscountBuy, null);
                break;
            }
        }
        // The ShopManager refresh lets every entry re-evaluate its owned and unlocked state now
        // that this level is recorded.
        Singleton<ShopManager>.Instance.RefreshOtherView();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoca, null);
    }
    public void RefreshOwnedText()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Same order as CommitPurchase, with its own set of ability-specific events.
    /// </summary>
    private void SettlePurchase()
    {
        Singleton<EquipmentManager>.Instance.SetAbility(_Ability, _Level);
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.None:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.None, null);
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshShopOffer, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.IncreaseEarnCoins));
                break;
            }
            case EquipmentKeys.AbilityKind.MagneticCollect:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.RefreshRunLineOffer, null);
                break;
            }
        }
        Singleton<ShopManager>.Instance.RefreshOtherView();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshRunLineOffer, null);
    }
    /// <summary>
    /// Same purchase sequence as OnBuyOther, but with the BoxAppear sound and its own mix of
    /// completion helpers and follow-up events per currency.
    /// </summary>
    public void PurchaseOnBoxAppear()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        switch (_Currency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    PlayerData.SaveCoins();
                    FinishPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEarningCoins, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Diamonds:
            {
                if (PlayerData.Diamonds < _Price)
                {
                    return;
                }
                else
                {
                    PlayerData.Diamonds -= (int)_Price;
                    PlayerData.SaveDiamonds();
                    SettlePurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Coca:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    ConfirmPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.AdLoadingCompleted, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Ads:
            {
                CommitPurchase();
                break;
            }
        }
    }
    /// <summary>
    /// Đặt level cho đối tượng.
    /// </summary>
    /// <param name="level"> Level do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView AssignLevel(int level)
    {
        _Level = level;
        return this;
    }
    public UIOtherView ReplaceAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView StoreCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.ResolveSprite(currency);
        return this;
    }
    /// <summary>
    /// Đặt giá trị vị trí cho đối tượng.
    /// </summary>
    /// <param name="position"> Giá trị vị trí do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ChangePosition(Vector3 position)
    {
        this.transform.localPosition = position;
        return this;
    }
    /// <summary>
    /// Thiết lập hiện trạng của UI Item
    /// Kiểm tra dừ liệu đã mua hay chưa
    /// </summary>
    public void RefreshCashOffer()
    {
        if (Singleton<EquipmentManager>.Instance.IsBuyCompleted(_Ability, _Level))
        {
            if (_TransformOwnedActive != null && !_TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(true);
            }
            if (_TransformBuyActive != null && _TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(false);
            }
            ResetOwnedLabel();
        }
        else
        {
            if (_TransformBuyActive != null && !_TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(true);
            }
            if (_TransformOwnedActive != null && _TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(false);
            }
            if (!Singleton<EquipmentManager>.Instance.IsUnlockedToBuy(_Ability, _Level))
            {
                _IconBuy.sprite = _CurrencyImage.FetchSprite(CurrencyCatalog.CurrencyKind.Lock);
                _BuyButton.interactable = false;
                _TextPrices.text = "????";
            }
            else
            {
                _IconBuy.sprite = _CurrencyImage.PickSprite(_Currency);
                _BuyButton.interactable = true;
                _TextPrices.text = Singleton<ApplicationManager>.Instance.AppendFromUnit(_Price, _PriceUnit);
                if (_Currency == CurrencyCatalog.CurrencyKind.Coca)
                {
                    if (HelperUnits.IsGreaterOrEqual(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                    {
                        _BuyButton.interactable = true;
                    }
                    else
                    {
                        _BuyButton.interactable = false;
                    }
                }
                else
                {
                    _BuyButton.interactable = true;
                }
            }
        }
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.DiscountBuy:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_discount_shop, (_Percent * 100f).ToString());
                break;
            }
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_earning_shop, (_Percent * 100f).ToString());
                break;
            }
        }
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView WithPercent(float percent)
    {
        // Stores the bonus fraction only. The description text is rebuilt on the next refresh.
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Đặt giá trị vị trí cho đối tượng.
    /// </summary>
    /// <param name="position"> Giá trị vị trí do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ReplacePosition(Vector3 position)
    {
        this.transform.localPosition = position;
        return this;
    }
    public UIOtherView StoreAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    /// <summary>
    /// Buy handler. It plays the tap sound first, so the sound plays even when the purchase is then
    /// refused. The balance is checked, the price deducted, the new balance saved, and only then is
    /// the upgrade applied and events sent. A currency with no case here, such as Lock or Disable,
    /// does nothing after the sound.
    /// </summary>
    public void OnBuyOther()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        switch (_Currency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
            {
                // Cash is held as a value and unit pair, so the comparison goes through
                // HelperUnits instead of a plain float compare. A shortage returns before anything
                // is changed or saved.
                if (HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    // The subtraction writes straight back into PlayerData.Coins and
                    // PlayerData.CoinsUnit through out parameters. Both halves of the pair are
                    // replaced together.
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    // The coins are saved before CommitPurchase applies the upgrade. This persists
                    // the deduction even if a listener of the events sent afterwards fails.
                    PlayerData.SaveCoins();
                    CommitPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Diamonds:
            {
                // Diamonds are a plain integer balance compared against _Price alone, and
                // _PriceUnit is not consulted here.
                if (PlayerData.Diamonds < _Price)
                {
                    return;
                }
                else
                {
                    // The cast drops any fraction, so a _Price of 12.7 passes the check only with
                    // 13 or more diamonds and deducts 12.
                    PlayerData.Diamonds -= (int)_Price;
                    PlayerData.SaveDiamonds();
                    CommitPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUIDiamonds, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Coca:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    CommitPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoca, null);
                }
                break;
            }
            // An Ads price has no balance check and no deduction. The upgrade is applied as soon
            // as this case is reached.
            case CurrencyCatalog.CurrencyKind.Ads:
            {
                CommitPurchase();
                break;
            }
        }
    }
    /// <summary>
    /// Same purchase sequence, played with the TapOnCraft sound. Cash and Ads purchases complete
    /// through RestUICompleted.
    /// </summary>
    public void PurchaseOnCraft()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        switch (_Currency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    PlayerData.SaveCoins();
                    RestUICompleted();
                    EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Diamonds:
            {
                if (PlayerData.Diamonds < _Price)
                {
                    return;
                }
                else
                {
                    PlayerData.Diamonds -= (int)_Price;
                    PlayerData.SaveDiamonds();
                    ConfirmPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.UpdateDiscountBuy, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Coca:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    RecordPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshRunLineOffer, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Ads:
            {
                RestUICompleted();
                break;
            }
        }
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView AssignPercent(float percent)
    {
        _Percent = percent;
        return this;
    }
    public void SetOwnedText()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ReplaceIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Thiết lập hiện trạng của UI Item
    /// Kiểm tra dừ liệu đã mua hay chưa
    /// </summary>
    public void RefreshAppleOffer()
    {
        if (Singleton<EquipmentManager>.Instance.IsBuyCompleted(_Ability, _Level))
        {
            if (_TransformOwnedActive != null && !_TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(true);
            }
            if (_TransformBuyActive != null && _TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(false);
            }
            SetOwnedText();
        }
        else
        {
            if (_TransformBuyActive != null && !_TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(true);
            }
            if (_TransformOwnedActive != null && _TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(false);
            }
            if (!Singleton<EquipmentManager>.Instance.IsUnlockedToBuy(_Ability, _Level))
            {
                _IconBuy.sprite = _CurrencyImage.SelectSprite(CurrencyCatalog.CurrencyKind.Lock);
                _BuyButton.interactable = false;
                _TextPrices.text = "????";
            }
            else
            {
                _IconBuy.sprite = _CurrencyImage.LoadSprite(_Currency);
                _BuyButton.interactable = true;
                _TextPrices.text = Singleton<ApplicationManager>.Instance.AppendFromUnit(_Price, _PriceUnit);
                if (_Currency == CurrencyCatalog.CurrencyKind.Coca)
                {
                    if (HelperUnits.IsGreaterOrEqual(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                    {
                        _BuyButton.interactable = true;
                    }
                    else
                    {
                        _BuyButton.interactable = false;
                    }
                }
                else
                {
                    _BuyButton.interactable = true;
                }
            }
        }
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.DiscountBuy:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_discount_shop, (_Percent * 100f).ToString());
                break;
            }
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_earning_shop, (_Percent * 100f).ToString());
                break;
            }
        }
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ChangePrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ChangePercent(float percent)
    {
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ReplacePercent(float percent)
    {
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetItemSprite(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView DisplayCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.ReadSprite(currency);
        return this;
    }
    public void ApplyOwnedText()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView AssignName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ReplacePrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView StoreIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView StorePrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int LevelValue()
    {
        return _Level;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int LevelNow()
    {
        return _Level;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ShowIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ApplyPrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    /// <summary>
    /// Thiết lập hiện trạng của UI Item
    /// Kiểm tra dừ liệu đã mua hay chưa
    /// </summary>
    public void RefreshAdsOffer()
    {
        if (Singleton<EquipmentManager>.Instance.IsBuyCompleted(_Ability, _Level))
        {
            if (_TransformOwnedActive != null && !_TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(true);
            }
            if (_TransformBuyActive != null && _TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(false);
            }
            LocalizeOwnedLabel();
        }
        else
        {
            if (_TransformBuyActive != null && !_TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(true);
            }
            if (_TransformOwnedActive != null && _TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(false);
            }
            if (!Singleton<EquipmentManager>.Instance.IsUnlockedToBuy(_Ability, _Level))
            {
                _IconBuy.sprite = _CurrencyImage.ReadSprite(CurrencyCatalog.CurrencyKind.Lock);
                _BuyButton.interactable = false;
                _TextPrices.text = "????";
            }
            else
            {
                _IconBuy.sprite = _CurrencyImage.LookupSprite(_Currency);
                _BuyButton.interactable = true;
                _TextPrices.text = Singleton<ApplicationManager>.Instance.AppendFromUnit(_Price, _PriceUnit);
                if (_Currency == CurrencyCatalog.CurrencyKind.Coca)
                {
                    if (HelperUnits.IsGreaterOrEqual(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                    {
                        _BuyButton.interactable = true;
                    }
                    else
                    {
                        _BuyButton.interactable = false;
                    }
                }
                else
                {
                    _BuyButton.interactable = true;
                }
            }
        }
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.DiscountBuy:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_discount_shop, (_Percent * 100f).ToString());
                break;
            }
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_earning_shop, (_Percent * 100f).ToString());
                break;
            }
        }
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ApplyCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.LookupSprite(currency);
        return this;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetPrices(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ChangeName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView PickCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.LookupSprite(currency);
        return this;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int GetLevel()
    {
        return _Level;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int LevelCount()
    {
        return _Level;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int LevelRead()
    {
        return _Level;
    }
    public UIOtherView PickAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    /// <summary>
    /// Đặt level cho đối tượng.
    /// </summary>
    /// <param name="level"> Level do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView StoreLevel(int level)
    {
        _Level = level;
        return this;
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView StorePercent(float percent)
    {
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ShowPrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    public UIOtherView ApplyAbilityKind(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    /// <summary>
    /// Đặt level cho đối tượng.
    /// </summary>
    /// <param name="level"> Level do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ReplaceLevel(int level)
    {
        _Level = level;
        return this;
    }
    /// <summary>
    /// Trả về level hiện hành của đối tượng
    /// </summary>
    /// <returns>Level</returns>
    public int LevelSnapshot()
    {
        return _Level;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ReplaceName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Thiết lập hiện trạng của UI Item
    /// Kiểm tra dừ liệu đã mua hay chưa
    /// </summary>
    public void UpdateView()
    {
        // The owned state wins whenever EquipmentManager reports this ability at _Level as bought.
        // Price, lock and button logic run only in the else branch, so an owned entry keeps
        // whatever price text and sprite it had before.
        if (Singleton<EquipmentManager>.Instance.IsBuyCompleted(_Ability, _Level))
        {
            // Each panel is toggled only when its activeSelf differs from the target, so repeated
            // refreshes cause no redundant SetActive calls. Either panel may be left unassigned in
            // the Inspector, and the null checks let the entry work with just one of them.
            if (_TransformOwnedActive != null && !_TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(true);
            }
            if (_TransformBuyActive != null && _TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(false);
            }
            RefreshLanguage();
        }
        else
        {
            if (_TransformBuyActive != null && !_TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(true);
            }
            if (_TransformOwnedActive != null && _TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(false);
            }
            // A level that is not yet bought and not unlocked shows the Lock sprite, a placeholder
            // price and a disabled button. The real price is never revealed until EquipmentManager
            // unlocks it.
            if (!Singleton<EquipmentManager>.Instance.IsUnlockedToBuy(_Ability, _Level))
            {
                _IconBuy.sprite = _CurrencyImage.GetSprite(CurrencyCatalog.CurrencyKind.Lock);
                _BuyButton.interactable = false;
                _TextPrices.text = "????";
            }
            else
            {
                // The price text is formatted from the mantissa and unit pair, not from a single
                // number, so it stays consistent with how HelperUnits compares balances.
                _IconBuy.sprite = _CurrencyImage.GetSprite(_Currency);
                _BuyButton.interactable = true;
                _TextPrices.text = Singleton<ApplicationManager>.Instance.AppendFromUnit(_Price, _PriceUnit);
                // For Coca prices the button is enabled only when the player's Coca balance is at
                // least the price, using the same scaled comparison as the purchase path. Balances
                // are read at refresh time, so the button does not track later balance changes
                // until a refresh runs again.
                if (_Currency == CurrencyCatalog.CurrencyKind.Coca)
                {
                    if (HelperUnits.IsGreaterOrEqual(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                    {
                        _BuyButton.interactable = true;
                    }
                    else
                    {
                        _BuyButton.interactable = false;
                    }
                }
                else
                {
                    // Cash, Diamonds and Ads entries stay tappable regardless of balance. A
                    // shortage is caught when the purchase runs, which then returns without
                    // charging.
                    _BuyButton.interactable = true;
                }
            }
        }
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.DiscountBuy:
            {
                // _Percent is a fraction, so 0.15 displays as "15" in the description format.
                // Abilities not listed in the switch keep whatever description text they already
                // had.
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_discount_shop, (_Percent * 100f).ToString());
                break;
            }
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_earning_shop, (_Percent * 100f).ToString());
                break;
            }
        }
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ShowName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ApplyPercent(float percent)
    {
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView PickIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt giá trị vị trí cho đối tượng.
    /// </summary>
    /// <param name="position"> Giá trị vị trí do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView StorePosition(Vector3 position)
    {
        this.transform.localPosition = position;
        return this;
    }
    /// <summary>
    /// Same purchase sequence, played with the Backward sound. Every currency except Coca completes
    /// through ApplyPurchase.
    /// </summary>
    public void PurchaseOnBackward()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        switch (_Currency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    PlayerData.SaveCoins();
                    ApplyPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.AdLoadingCompleted, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Diamonds:
            {
                if (PlayerData.Diamonds < _Price)
                {
                    return;
                }
                else
                {
                    PlayerData.Diamonds -= (int)_Price;
                    PlayerData.SaveDiamonds();
                    ApplyPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.AdLoadingCompleted, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Coca:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    RecordPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEarningCoins, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Ads:
            {
                ApplyPurchase();
                break;
            }
        }
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ShowCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.SelectSprite(currency);
        return this;
    }
    /// <summary>
    /// Đặt level cho đối tượng.
    /// </summary>
    /// <param name="level"> Level do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ChangeLevel(int level)
    {
        _Level = level;
        return this;
    }
    /// <summary>
    /// Đặt level cho đối tượng.
    /// </summary>
    /// <param name="level"> Level do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetLevelValue(int level)
    {
        _Level = level;
        return this;
    }
    public UIOtherView SetAbilityKind(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView PickPrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    public UIOtherView UseAbility(EquipmentKeys.AbilityKind ability)
    {
        _Ability = ability;
        return this;
    }
    public void LocalizeOwnedText()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
    /// <summary>
    /// Đặt đơn vị tiền tệ cho đối tượng.
    /// </summary>
    /// <param name="currency"> Đơn vị tiền tệ do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetBuyCurrency(CurrencyCatalog.CurrencyKind currency)
    {
        _Currency = currency;
        _IconBuy.sprite = _CurrencyImage.LoadSprite(currency);
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ApplyIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Same check, deduct, save and apply sequence as OnBuyOther. It differs only in which
    /// completion helper and follow-up event each currency uses.
    /// </summary>
    public void PurchaseOnButtonTap()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        switch (_Currency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    PlayerData.SaveCoins();
                    ApplyPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.None, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Diamonds:
            {
                if (PlayerData.Diamonds < _Price)
                {
                    return;
                }
                else
                {
                    PlayerData.Diamonds -= (int)_Price;
                    PlayerData.SaveDiamonds();
                    SettlePurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.UpdateDiscountBuy, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Coca:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    RestUICompleted();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUIDiamonds, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Ads:
            {
                RecordPurchase();
                break;
            }
        }
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView PickPercent(float percent)
    {
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView LoadIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView StoreName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Đặt giá trị cho UI.
    /// </summary>
    /// <param name="price"> Giá trị do người dùng đặt </param>
    /// <param name="unit">  Đuôi K/M/B/T do người dùng đặt.</param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView DisplayPrice(float price, int unit)
    {
        _PriceUnit = unit;
        _Price = price;
        HelperUnits.ScaleUpMantissa(ref _Price, ref _PriceUnit);
        return this;
    }
    /// <summary>
    /// Đặt biểu tượng của đối tượng.
    /// </summary>
    /// <param name="icon"> Biểu tượng do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView DisplayIconItem(Sprite icon)
    {
        _IconItem.sprite = icon;
        return this;
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ShowPercent(float percent)
    {
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView ApplyName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView PickName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Same purchase sequence, played with the BoxOpen sound.
    /// </summary>
    public void PurchaseOnBoxOpen()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        switch (_Currency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    PlayerData.SaveCoins();
                    ApplyPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Diamonds:
            {
                if (PlayerData.Diamonds < _Price)
                {
                    return;
                }
                else
                {
                    PlayerData.Diamonds -= (int)_Price;
                    PlayerData.SaveDiamonds();
                    FinishPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.UpdateDiscountBuy, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Coca:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    RestUICompleted();
                    EventBus.Dispatch(this, GameEvents.GameEventType.UpdateEarningCoins, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Ads:
            {
                FinishPurchase();
                break;
            }
        }
    }
    /// <summary>
    /// Thiết lập hiện trạng của UI Item
    /// Kiểm tra dừ liệu đã mua hay chưa
    /// </summary>
    public void RefreshDiamondOffer()
    {
        if (Singleton<EquipmentManager>.Instance.IsBuyCompleted(_Ability, _Level))
        {
            if (_TransformOwnedActive != null && !_TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(true);
            }
            if (_TransformBuyActive != null && _TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(false);
            }
            ResetOwnedLabel();
        }
        else
        {
            if (_TransformBuyActive != null && !_TransformBuyActive.gameObject.activeSelf)
            {
                _TransformBuyActive.gameObject.SetActive(true);
            }
            if (_TransformOwnedActive != null && _TransformOwnedActive.gameObject.activeSelf)
            {
                _TransformOwnedActive.gameObject.SetActive(false);
            }
            if (!Singleton<EquipmentManager>.Instance.IsUnlockedToBuy(_Ability, _Level))
            {
                _IconBuy.sprite = _CurrencyImage.FindSprite(CurrencyCatalog.CurrencyKind.Lock);
                _BuyButton.interactable = false;
                _TextPrices.text = "????";
            }
            else
            {
                _IconBuy.sprite = _CurrencyImage.LoadSprite(_Currency);
                _BuyButton.interactable = true;
                _TextPrices.text = Singleton<ApplicationManager>.Instance.AppendFromUnit(_Price, _PriceUnit);
                if (_Currency == CurrencyCatalog.CurrencyKind.Coca)
                {
                    if (HelperUnits.IsGreaterOrEqual(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                    {
                        _BuyButton.interactable = true;
                    }
                    else
                    {
                        _BuyButton.interactable = false;
                    }
                }
                else
                {
                    _BuyButton.interactable = true;
                }
            }
        }
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.DiscountBuy:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_discount_shop, (_Percent * 100f).ToString());
                break;
            }
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                _TextDescriptions.text = string.Format(ApplicationLanguage.Text_description_earning_shop, (_Percent * 100f).ToString());
                break;
            }
        }
    }
    /// <summary>
    /// Same purchase sequence, played with the BoxAppear sound. Cash and Diamonds complete through
    /// SettlePurchase.
    /// </summary>
    public void PurchaseWithEarnAbility()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        switch (_Currency)
        {
            case CurrencyCatalog.CurrencyKind.Cash:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coins, PlayerData.CoinsUnit, _Price, _PriceUnit, out PlayerData.Coins, out PlayerData.CoinsUnit);
                    PlayerData.SaveCoins();
                    SettlePurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Diamonds:
            {
                if (PlayerData.Diamonds < _Price)
                {
                    return;
                }
                else
                {
                    PlayerData.Diamonds -= (int)_Price;
                    PlayerData.SaveDiamonds();
                    SettlePurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoins, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Coca:
            {
                if (HelperUnits.IsLessThan(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit))
                {
                    return;
                }
                else
                {
                    HelperUnits.SubtractScaled(PlayerData.Coca, PlayerData.CocaUnit, _Price, _PriceUnit, out PlayerData.Coca, out PlayerData.CocaUnit);
                    PlayerData.SaveCoca();
                    CommitPurchase();
                    EventBus.Dispatch(this, GameEvents.GameEventType.RefreshRunLineOffer, null);
                }
                break;
            }
            case CurrencyCatalog.CurrencyKind.Ads:
            {
                FinishPurchase();
                break;
            }
        }
    }
    /// <summary>
    /// Same order as CommitPurchase, but the shop refresh goes through ForceOtherViewRefresh. Only
    /// IncreaseEarnCoins gets extra events.
    /// </summary>
    private void RecordPurchase()
    {
        Singleton<EquipmentManager>.Instance.SetAbility(_Ability, _Level);
        switch (_Ability)
        {
            case EquipmentKeys.AbilityKind.IncreaseEarnCoins:
            {
                EventBus.Dispatch(this, GameEvents.GameEventType.SpeedUp, null);
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateWorkLv, EquipmentKeys.GetKey(EquipmentKeys.AbilityKind.IncreaseEarnCoins));
                break;
            }
        }
        Singleton<ShopManager>.Instance.ForceOtherViewRefresh();
        EventBus.Dispatch(this, GameEvents.GameEventType.RefreshUICoca, null);
    }
    /// <summary>
    /// Đặt nhãn cho đối tượng.
    /// </summary>
    /// <param name="name"> Chỉ nhãn do người dùng đặt </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView DisplayName(string name)
    {
        _TextName.text = name;
        return this;
    }
    /// <summary>
    /// Đặt chỉ số phần trăm được lên đối tượng.
    /// </summary>
    /// <param name="percent"> Chỉ số phần trăm được tăng cường </param>
    /// <returns>
    /// Trả về chính đối tượng.
    /// </returns> 
    public UIOtherView SetPercentAbility(float percent)
    {
        _Percent = percent;
        return this;
    }
    /// <summary>
    /// Re-reads the localized owned label. The refresh methods call this or an equivalent on the
    /// owned branch, so the label stays current after a language change.
    /// </summary>
    public void RefreshLanguage()
    {
        _LabelOwned.text = ApplicationLanguage.Text_label_owned;
    }
}
