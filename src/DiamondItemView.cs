/*
 * Runs one shop tile that either grants super cash or trades it for regular cash. Init fills the
 * labels according to the pack: the free pack, a gold pack priced in super cash, or a store
 * product. SetStateUnLock decides whether the free pack is claimed directly or only through a
 * rewarded ad, and Update re-checks whether that ad is ready. DoBuy and TryToGetFreeCash are the
 * button handlers, and their grants end in AddSuperCash, which saves, raises UpdateSuperCash and
 * plays the diamond effect. Init must run before a gold purchase, because numberCost is set only
 * there.
 */
using System;
using EasyMobile;
using UnityEngine;
using UnityEngine.UI;

public class DiamondItemView : MonoBehaviour
{
    [SerializeField] private IAPData _IapData;
    [SerializeField] private Text _TextPrices;
    [SerializeField] private Text _TextValue;
    [SerializeField] private Text _TextAds;
    [SerializeField] private Text _TextSalePercents;
    [SerializeField] private Transform _TransformSale;

    /// <summary>
    /// Cash that a gold pack grants; Init computes it and DoBuy credits it.
    /// </summary>
    private BigNumber numberCost;
    [SerializeField] private GameObject _freeText;
    [SerializeField] private GameObject _adsText;
    [SerializeField] private Image _adSign;
    private float elapsedTime;
    /// <summary>
    /// Set to the negation of SetStateUnLock's argument, so true means the free pack is locked and
    /// can be claimed only by watching an ad.
    /// </summary>
    private bool isFreeItem;

    private void Update()
    {
        if (_IapData.id == IapEnums.PackKind.FreePack)
        {
            // Frame time builds up so ad readiness is polled about once a second; resetting to
            // zero drops the overshoot.
            elapsedTime += Time.deltaTime;
            if (elapsedTime > 1.0f)
            {
                elapsedTime = 0.0f;
                UpdateAdButtonState();
            }
        }
    }

    public void Init()
    {
        if (_TextAds)
            _TextAds.text = ApplicationLanguage.Text_label_offline_watch_ad;

        if (_IapData.id == IapEnums.PackKind.FreePack)
        {
            _TextValue.text = ApplicationLanguage.Text_label_free;
        }
        else if (_IapData.TypeIap == IapEnums.ItemType.Gold)
        {
            _TextPrices.text = _IapData.Value.ToString();
            BigNumber num = WorkItemCostConfigData.GetWorkEfficiencyAll();
            // Scales only the mantissa and keeps the exponent; for example, Value 10 with
            // efficiency mantissa 3.33 and exponent 5 gives mantissa 10 × 3.33 / 3.33 = 10 at
            // exponent 5.
            numberCost = new BigNumber(_IapData.Value * num.Mantissa / 3.33f, num.Exponent);
            _TextValue.text = numberCost.ToString();
        }
        else
        {
            // Prefixes "$" to the store's price text whatever currency the store reports.
            _TextPrices.text = "$" + EasyMobile.InAppPurchasing.GetIAPProductById(_IapData.IapId).Price;
            _TextValue.text = _IapData.Value.ToString();
        }
    }

    public void SetStateUnLock(bool isUnlocked)
    {
        isFreeItem = !isUnlocked;
        if (_IapData.id == IapEnums.PackKind.FreePack)
        {
            _adSign.gameObject.SetActive(isFreeItem);
            _freeText.SetActive(!isFreeItem);
            _adsText.SetActive(isFreeItem);
            UpdateAdButtonState();
        }
    }

    private void UpdateAdButtonState()
    {
        // The button is taken from the free label's parent, so the tile's hierarchy must keep them
        // together.
        Button btn = _freeText.transform.parent.GetComponent<Button>();
        if (isFreeItem)
        {
            // While locked, the button works only when a rewarded ad is loaded, and the button and
            // ad icon colours are set to match.
            btn.interactable = (Advertising.IsRewardedAdReady());

            if (!btn.interactable)
            {
                btn.image.color = btn.colors.disabledColor;
                _adSign.color = btn.colors.disabledColor;
            }
            else
            {
                btn.image.color = btn.colors.normalColor;
                _adSign.color = btn.colors.normalColor;
            }
        }
        else
        {
            btn.interactable = (true);
            btn.image.color = btn.colors.normalColor;
            _adSign.color = btn.colors.normalColor;
        }
    }

    public void DoBuy()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        // A locked free tile does nothing here; its ad path runs through TryToGetFreeCash.
        if (isFreeItem)
        {
            return;
        }

        switch (_IapData.TypeIap)
        {
            case IapEnums.ItemType.FreeAds:
            {
                // Gives the seconds left in the cooldown: the stored time minus now, plus the
                // cooldown. Stored 30 s ago with a 120 s cooldown gives −30 + 120 = 90, which
                // blocks the ad; the value is zero or less once the cooldown has passed.
                double num = (DateTime.Parse(PlayerData.FreeDiamondAdTime, System.Globalization.CultureInfo.InvariantCulture) - HelperUnits.GetUtcNow()).TotalSeconds + GameBalance.TwoMinutesCooldown;
                if (num <= 0.0 && Advertising.IsRewardedAdReady())
                {
                    GalvelioAdManager.instance.ShowRewardedAd("free", () =>
                    {
                        // The watched ad starts the 120 s cooldown checked above.
                        PlayerData.FreeDiamondAdTime = HelperUnits.GetUtcTimestampInvariant();
                        PlayerData.SaveFreeDiamondAdTime();
                        WatchAdsAddDiamonds();
                    });
                }

                break;
            }
            case IapEnums.ItemType.Consumable:
            case IapEnums.ItemType.NonConsumable:
            {
                // If IAP is not initialized the tap is ignored; nothing is credited here in either
                // case.
                if (EasyMobile.InAppPurchasing.IsInitialized())
                {
                    EasyMobile.InAppPurchasing.PurchaseWithId(_IapData.IapId);
                }

                break;
            }
            case IapEnums.ItemType.Gold:
            {
                // The price is Value in super cash at exponent 0, compared approximately against
                // the balance.
                BigNumber cashCost = new BigNumber(_IapData.Value, 0);
                if (PlayerData.SuperCash.IsGreaterOrEqualApprox(cashCost))
                {
                    // Super cash is spent and cash credited only when the 10-coin effect finishes,
                    // so the balances change after the animation.
                    Singleton<GameActionManager>.Instance.InstanceFxCoins(Vector3.zero, Singleton<UIGameManager>.Instance.GetPositionHubCoins(), 10, () =>
                    {
                        PlayerData.SuperCash.SpendClampZero(cashCost);
                        PlayerData.SaveSuperCash();
                        PlayerData.Cash.AddBigNumberSmall(numberCost);
                        PlayerData.SaveCash();
                        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
                        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateSuperCash, null);
                    });
                }
                else
                {
                    Debug.Log("钞票不足");
                }

                break;
            }
        }
    }

    public void TryToGetFreeCash()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (!isFreeItem)
        {
            if (!TutorialGuide.IsStepDone(this, TutorialSteps.TutorialStep.ClaimFreeDiamond))
            {
                // The first direct claim also completes the ClaimFreeDiamond tutorial step.
                TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.ClaimFreeDiamond, false);
            }

            // The claim time is stored and saved before crediting, then DiamondManager is asked to
            // refresh its timer.
            PlayerData.FreeCashTime = HelperUnits.GetUtcTimestampInvariant();
            PlayerData.SaveFreeCashTime();
            AddSuperCash();
            if (Singleton<DiamondManager>.Instance != null)
            {
                Singleton<DiamondManager>.Instance.RefreshTime();
            }
        }
        else if (Advertising.IsRewardedAdReady())
        {
            GalvelioAdManager.instance.ShowRewardedAd("freecash", WatchAdsAddDiamonds);
        }
        else
        {
            Debug.Log("Rewarded Ad is not loaded!");
        }
    }

    public void WatchAdsAddDiamonds()
    {
        AddSuperCash();
    }

    private void AddSuperCash()
    {
        PlayerData.SuperCash.AddWithFactor0001((double)_IapData.Value);
        PlayerData.SaveSuperCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateSuperCash, null);
        // The currency is already saved and announced, so a missing GameActionManager skips only
        // the effect and the RefreshUIDiamonds event.
        if (Singleton<GameActionManager>.Instance != null)
        {
            Singleton<GameActionManager>.Instance.InstanceFxDiamonds(VectorConstants.ZeroOffset, Singleton<UIGameManager>.Instance.GetPositionHubDiamonds(), _IapData.Value, () =>
            {
                EventBus.Dispatch(Singleton<GameActionManager>.Instance, GameEvents.GameEventType.RefreshUIDiamonds, null);
            });
        }
    }
}
