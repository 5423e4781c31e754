/*
 * Drives the offline-earnings popup: a bonus HUD, an offline board, a reward board, revenue and
 * time texts, a watch-ads button and an ad-loading overlay. The show and hide methods switch these
 * objects on and off in fixed combinations, and the show methods that turn on the HUD also refill
 * every label from ApplicationLanguage. The AdEnable flag starts false and gates every claim
 * method. Once it is set, a claim calls the OfflineManager singleton's WatchAdsForRevenue and
 * plays a sound. Each frame, Update polls the singleton's ad readiness to toggle the overlay and
 * whether the button can be pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIOfflineManager : MonoBehaviour
{
    [Header("UI")]
    [SerializeField]
    private Transform _TransformBonusHud;
    [SerializeField]
    private Transform _OfflineBoard;
    [SerializeField]
    private Transform _GetRewardBorad;
    [SerializeField]
    private Text _TextOfflineTime;
    [SerializeField]
    private Text _TextRevenue;
    [SerializeField]
    private Text _TextAdRevenue;
    [SerializeField]
    private Text _TextTotalRevenue;
    [SerializeField]
    private Text _TextAdTotalRevenue;
    [SerializeField]
    private Button _WatchAds;
    [SerializeField]
    private Transform _AdLoadingPanel;
    [SerializeField]
    private Transform _IconReward;


    //Languae
    [Header("Language")]
    [SerializeField]
    Text _LabelOfflineTitle1;
    [SerializeField]
    Text _LabelOfflineCash;
    [SerializeField]
    Text _LabelOfflineAd;
    [SerializeField]
    Text _LabelOfflineTotal1;
    [SerializeField]
    Text _LabelOfflineCollect1;
    [SerializeField]
    Text _LabelOfflineWatch;
    [SerializeField]
    Text _LabelOfflineCollect2;
    [SerializeField]
    Text _LabelOfflineTitle2;
    [SerializeField]
    Text _LabelOfflineTotal2;
    [SerializeField]
    Text _LabelOfflineCollect3;
    [SerializeField]
    Text _LabelOfflineAdNone;



    /// <summary>
    /// Gate for every claim method. It is false at start and after BlockClaim, LockClaim or
    /// DisableWatchAds, and true after any enabling setter. While it is false, a claim returns
    /// before reaching OfflineManager or the sound call.
    /// </summary>
    bool AdEnable = false;
    public void AllowClaim()
    {
        // One of seven setters that open the claim gate, together with ArmClaim, UnlockClaim,
        // EnableClaimFlag, EnableWatchAds, ReadyClaim and SetClaimReady; they differ only in name.
        AdEnable = true;
    }

    public void Init()
    {

    }

    public void NoopHandlerA()
    {

    }

    /// <summary>
    /// Turns on both boards without touching the bonus HUD or the labels.
    /// </summary>
    public void ShowBoardAndReward()
    {
        _OfflineBoard.gameObject.SetActive(true);
        _GetRewardBorad.gameObject.SetActive(true);
    }

    public void ArmClaim()
    {
        AdEnable = true;
    }

    /// <summary>
    /// Swaps from the offline board to the reward board and leaves the HUD as it is.
    /// </summary>
    public void ShowRewardBoardOnly()
    {
        _OfflineBoard.gameObject.SetActive(false);
        _GetRewardBorad.gameObject.SetActive(true);
    }

    /// <summary>
    /// Copies the current ApplicationLanguage strings into all eleven labels. _LabelOfflineCash and
    /// _LabelOfflineTitle1 receive the same string, and the two first-board collect labels share
    /// get_cash_1.
    /// </summary>
    public void LocalizeLabelsOne()
    {
        _LabelOfflineTitle1.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineCash.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineAd.text = ApplicationLanguage.Text_label_offline_ad;
        _LabelOfflineTotal1.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect1.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineWatch.text = ApplicationLanguage.Text_label_offline_watch_ad;
        _LabelOfflineCollect2.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineTitle2.text = ApplicationLanguage.Text_label_offline_title_2;
        _LabelOfflineTotal2.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect3.text = ApplicationLanguage.Text_label_offline_get_cash_2;
        _LabelOfflineAdNone.text = ApplicationLanguage.Text_label_offline_ad_none;
    }

    public void UnlockClaim()
    {
        AdEnable = true;
    }

    /// <summary>
    /// Makes the same assignments as LocalizeLabelsOne, LocalizeLabelsThree and RefreshLanguage, so
    /// any of them refreshes the labels after a language change.
    /// </summary>
    public void LocalizeLabelsTwo()
    {
        _LabelOfflineTitle1.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineCash.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineAd.text = ApplicationLanguage.Text_label_offline_ad;
        _LabelOfflineTotal1.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect1.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineWatch.text = ApplicationLanguage.Text_label_offline_watch_ad;
        _LabelOfflineCollect2.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineTitle2.text = ApplicationLanguage.Text_label_offline_title_2;
        _LabelOfflineTotal2.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect3.text = ApplicationLanguage.Text_label_offline_get_cash_2;
        _LabelOfflineAdNone.text = ApplicationLanguage.Text_label_offline_ad_none;
    }

    /// <summary>
    /// Writes the ad total text only when the field is assigned; otherwise the call does nothing.
    /// </summary>
    public void UpdateTextAdTotalRevenue(string text)
    {
        if (_TextAdTotalRevenue != null)
        {
            _TextAdTotalRevenue.text = text;
        }
    }

    /// <summary>
    /// Shows the three strings exactly as passed, with no formatting. Only the base revenue text is
    /// null-checked.
    /// </summary>
    public void UpdateTextRevenue(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        // No null check here: an unassigned _TextAdRevenue fails the call after _TextRevenue has
        // already been updated.
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    /// <summary>
    /// Hides only the bonus HUD and keeps the board states, so the next show call decides which
    /// board appears.
    /// </summary>
    public void Close()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }

    public void NoopHandlerB()
    {

    }

    public void NoopHandlerC()
    {
    }

    public void NoopHandlerD()
    {

    }

    public void NoopHandlerE()
    {

    }

    public void SetRevenueTexts(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    public void EnableClaimFlag()
    {
        AdEnable = true;
    }

    public void HideBoardAndReward()
    {
        _OfflineBoard.gameObject.SetActive(false);
        _GetRewardBorad.gameObject.SetActive(false);
    }

    public void RefreshRevenueTexts(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    /// <summary>
    /// Turns the HUD on with both boards off. Only the HUD access is null-guarded.
    /// </summary>
    public void ShowBonusOnly()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        _OfflineBoard.gameObject.SetActive(false);
        _GetRewardBorad.gameObject.SetActive(false);
        // Labels are rewritten on every show, so a language change made while the popup was hidden
        // appears the next time it opens.
        LocalizeLabelsOne();
    }

    /// <summary>
    /// One of several identical null-checked setters for the offline time text; the string is shown
    /// as given.
    /// </summary>
    public void SetOfflineTimeText(string text)
    {
        if (_TextOfflineTime != null)
        {
            _TextOfflineTime.text = text;
        }
    }

    public void RefreshLanguage()
    {
        _LabelOfflineTitle1.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineCash.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineAd.text = ApplicationLanguage.Text_label_offline_ad;
        _LabelOfflineTotal1.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect1.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineWatch.text = ApplicationLanguage.Text_label_offline_watch_ad;
        _LabelOfflineCollect2.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineTitle2.text = ApplicationLanguage.Text_label_offline_title_2;
        _LabelOfflineTotal2.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect3.text = ApplicationLanguage.Text_label_offline_get_cash_2;
        _LabelOfflineAdNone.text = ApplicationLanguage.Text_label_offline_ad_none;
    }

    public void SetAdTotalText(string text)
    {
        if (_TextAdTotalRevenue != null)
        {
            _TextAdTotalRevenue.text = text;
        }
    }

    /// <summary>
    /// Returns at once unless AdEnable is true. Otherwise it asks OfflineManager to run
    /// WatchAdsForRevenue and then plays the Diamonds sound. ClaimWithDiamondsB, C and D have
    /// identical bodies.
    /// </summary>
    public void ClaimWithDiamonds()
    {
        if (!AdEnable)
        {
            return;
        }

        // With no OfflineManager instance the revenue call is skipped, but the sound below still
        // plays.
        if (Singleton<OfflineManager>.Instance != null)
        {
            Singleton<OfflineManager>.Instance.WatchAdsForRevenue();
        }
        // Routed through AnalyticsTracker.PlaySound with this component passed as the first
        // argument.
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }

    /// <summary>
    /// Returns the button's world-space transform position. GetWatchAdsAnchor,
    /// GetWatchAdsScreenPosition, GetWatchAdsLocation and GetPositionWatchAds return the same
    /// value.
    /// </summary>
    public Vector3 GetWatchAdsWorldPosition()
    {
        return _WatchAds.transform.position;
    }

    public void ShowOfflineTimeText(string text)
    {
        if (_TextOfflineTime != null)
        {
            _TextOfflineTime.text = text;
        }
    }

    public void EnableWatchAds()
    {
        AdEnable = true;
    }

    /// <summary>
    /// Uses the same gate and WatchAdsForRevenue call as ClaimWithDiamonds but passes
    /// SoundEvent.None to PlaySound.
    /// </summary>
    public void ClaimNoBonus()
    {
        if (!AdEnable)
        {
            return;
        }

        if (Singleton<OfflineManager>.Instance != null)
        {
            Singleton<OfflineManager>.Instance.WatchAdsForRevenue();
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
    }

    public void DisplayRevenueTexts(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    public void NoopHandlerF()
    {

    }

    public void ClaimWithDiamondsB()
    {
        if (!AdEnable)
        {
            return;
        }

        if (Singleton<OfflineManager>.Instance != null)
        {
            Singleton<OfflineManager>.Instance.WatchAdsForRevenue();
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }

    public void LocalizeLabelsThree()
    {
        _LabelOfflineTitle1.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineCash.text = ApplicationLanguage.Text_label_offline_title_1;
        _LabelOfflineAd.text = ApplicationLanguage.Text_label_offline_ad;
        _LabelOfflineTotal1.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect1.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineWatch.text = ApplicationLanguage.Text_label_offline_watch_ad;
        _LabelOfflineCollect2.text = ApplicationLanguage.Text_label_offline_get_cash_1;
        _LabelOfflineTitle2.text = ApplicationLanguage.Text_label_offline_title_2;
        _LabelOfflineTotal2.text = ApplicationLanguage.Text_label_offline_total;
        _LabelOfflineCollect3.text = ApplicationLanguage.Text_label_offline_get_cash_2;
        _LabelOfflineAdNone.text = ApplicationLanguage.Text_label_offline_ad_none;
    }

    public void DisplayAdTotalText(string text)
    {
        if (_TextAdTotalRevenue != null)
        {
            _TextAdTotalRevenue.text = text;
        }
    }

    public void ShowRevenueTexts(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    public void ReadyClaim()
    {
        AdEnable = true;
    }

    /// <summary>
    /// Turns on the HUD and the offline board, turns off the reward board, then fills the labels
    /// through LocalizeLabelsThree.
    /// </summary>
    public void ShowBonusAndBoardAlt()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        _OfflineBoard.gameObject.SetActive(true);
        _GetRewardBorad.gameObject.SetActive(false);
        LocalizeLabelsThree();
    }

    public void SetClaimReady()
    {
        AdEnable = true;
    }

    public void PresentRevenueTexts(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    /// <summary>
    /// World position of the reward icon; GetRewardIconLocation and GetPositionRewardIcon return
    /// the same value.
    /// </summary>
    public Vector3 GetRewardIconPosition()
    {
        return _IconReward.position;
    }

    /// <summary>
    /// Closes the claim gate. Later claim calls return early until one of the seven enabling
    /// setters runs.
    /// </summary>
    public void BlockClaim()
    {
        AdEnable = false;
    }


    public Vector3 GetRewardIconLocation()
    {
        return _IconReward.position;
    }

    public void HideBoardsAll()
    {
        _OfflineBoard.gameObject.SetActive(false);
        _GetRewardBorad.gameObject.SetActive(false);

    }



    /// <summary>
    /// Hides only the HUD, the same as Close, HideBonusHudB and HideBonusHudAlt.
    /// </summary>
    public void HideBonusHud()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }

    }

    public void RenderAdTotalText(string text)
    {
        if (_TextAdTotalRevenue != null)
        {
            _TextAdTotalRevenue.text = text;
        }
    }

    public void ApplyAdTotalText(string text)
    {
        if (_TextAdTotalRevenue != null)
        {
            _TextAdTotalRevenue.text = text;
        }
    }

    public void NoopHandlerG()
    {

    }

    /// <summary>
    /// Same gate and forwarding as the other claim methods, with the TapOnButton sound.
    /// </summary>
    public void WatchAdsForX2()
    {
        if (!AdEnable)
        {
            return;
        }

        if (Singleton<OfflineManager>.Instance != null)
        {
            Singleton<OfflineManager>.Instance.WatchAdsForRevenue();
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public Vector3 GetWatchAdsAnchor()
    {
        return _WatchAds.transform.position;
    }

    /// <summary>
    /// Opens the popup on the offline board: the HUD and the offline board are on, the reward board
    /// is off, then RefreshLanguage fills the labels.
    /// </summary>
    public void EnableHud()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        _OfflineBoard.gameObject.SetActive(true);
        _GetRewardBorad.gameObject.SetActive(false);

        RefreshLanguage();
    }

    public void HideBonusHudB()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }

    }

    public void NoopHandlerH()
    {
    }

    public void ApplyRevenueTexts(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    public Vector3 GetWatchAdsScreenPosition()
    {
        return _WatchAds.transform.position;
    }

    public void DisplayOfflineTimeText(string text)
    {
        if (_TextOfflineTime != null)
        {
            _TextOfflineTime.text = text;
        }
    }

    public Vector3 GetWatchAdsLocation()
    {
        return _WatchAds.transform.position;
    }

    /// <summary>
    /// Gives the same object state as ShowBonusOnly, but the labels come from LocalizeLabelsThree,
    /// which writes identical strings.
    /// </summary>
    public void ShowBonusOnlyAlt()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        _OfflineBoard.gameObject.SetActive(false);
        _GetRewardBorad.gameObject.SetActive(false);
        LocalizeLabelsThree();
    }

    public void NoopHandlerI()
    {
    }

    public void HideBonusHudAlt()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }

    }

    public Vector3 GetPositionWatchAds()
    {
        return _WatchAds.transform.position;
    }

    /// <summary>
    /// Each frame, when the singleton exists, passes the negation of IsAdReady. For example, an ad
    /// that is not ready gives show true, so the overlay is on and the button is not interactable.
    /// Without the singleton nothing changes, so the overlay keeps its last state.
    /// </summary>
    private void Update()
    {
        if (Singleton<OfflineManager>.Instance != null)
        {
            RefreshAdLoadingPanel(!Singleton<OfflineManager>.Instance.IsAdReady());
        }
    }
    /// <summary>
    /// Offline board on, reward board off, HUD untouched.
    /// </summary>
    public void ShowOfflineBoardOnly()
    {
        _OfflineBoard.gameObject.SetActive(true);
        _GetRewardBorad.gameObject.SetActive(false);
    }

    public void LockClaim()
    {
        AdEnable = false;
    }

    public void PresentAdTotalText(string text)
    {
        if (_TextAdTotalRevenue != null)
        {
            _TextAdTotalRevenue.text = text;
        }
    }

    public void UpdateTextOfflineTime(string text)
    {
        if (_TextOfflineTime != null)
        {
            _TextOfflineTime.text = text;
        }
    }

    /// <summary>
    /// Keeps the overlay and the button in opposite states: show true turns the overlay on and the
    /// button off, and false does the reverse. Update calls this every frame while OfflineManager
    /// exists, overwriting any earlier call to the panel methods.
    /// </summary>
    public void RefreshAdLoadingPanel(bool show)
    {
        _AdLoadingPanel.gameObject.SetActive(show);
        _WatchAds.interactable = !show;
    }

    public void ClaimWithDiamondsC()
    {
        if (!AdEnable)
        {
            return;
        }

        if (Singleton<OfflineManager>.Instance != null)
        {
            Singleton<OfflineManager>.Instance.WatchAdsForRevenue();
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }

    /// <summary>
    /// Same as BlockClaim and LockClaim; claims do nothing until the gate is opened again.
    /// </summary>
    public void DisableWatchAds()
    {
        AdEnable = false;
    }

    public void ApplyOfflineTimeText(string text)
    {
        if (_TextOfflineTime != null)
        {
            _TextOfflineTime.text = text;
        }
    }

    /// <summary>
    /// Same as RefreshAdLoadingPanel: interactable is set to the inverse of show.
    /// </summary>
    public void ApplyAdLoadingPanelInverted(bool show)
    {
        _AdLoadingPanel.gameObject.SetActive(show);
        _WatchAds.interactable = !show;
    }

    public void ClaimWithDiamondsD()
    {
        if (!AdEnable)
        {
            return;
        }

        if (Singleton<OfflineManager>.Instance != null)
        {
            Singleton<OfflineManager>.Instance.WatchAdsForRevenue();
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }

    /// <summary>
    /// Gives the same object state as EnableHud and ShowBonusAndBoardAlt, with the labels from
    /// LocalizeLabelsTwo.
    /// </summary>
    public void ShowBonusAndBoard()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        _OfflineBoard.gameObject.SetActive(true);
        _GetRewardBorad.gameObject.SetActive(false);

        LocalizeLabelsTwo();
    }

    /// <summary>
    /// Turns on the HUD, the offline board and the reward board, then fills the labels through
    /// LocalizeLabelsOne.
    /// </summary>
    public void ShowBonusBoardAndReward()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        _OfflineBoard.gameObject.SetActive(true);
        _GetRewardBorad.gameObject.SetActive(true);

        LocalizeLabelsOne();
    }

    /// <summary>
    /// Same as ShowRewardBoardOnly.
    /// </summary>
    public void ShowGetRewardBorad()
    {
        _OfflineBoard.gameObject.SetActive(false);
        _GetRewardBorad.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unlike RefreshAdLoadingPanel, this sets interactable to the same value as show, so show true
    /// leaves the overlay visible and the button pressable. The next Update overwrites both while
    /// OfflineManager exists.
    /// </summary>
    public void ApplyAdLoadingPanel(bool show)
    {
        _AdLoadingPanel.gameObject.SetActive(show);
        _WatchAds.interactable = show;
    }

    public void ShowAdTotalText(string text)
    {
        if (_TextAdTotalRevenue != null)
        {
            _TextAdTotalRevenue.text = text;
        }
    }

    public void ShowBoardAndRewardAll()
    {
        _OfflineBoard.gameObject.SetActive(true);
        _GetRewardBorad.gameObject.SetActive(true);
    }

    public void SetRevenueLabels(string revenue, string adRevenue, string totalRevenue)
    {
        if (_TextRevenue != null)
        {
            _TextRevenue.text = revenue;
        }
        _TextAdRevenue.text = adRevenue;
        _TextTotalRevenue.text = totalRevenue;
    }

    /// <summary>
    /// Same as ApplyAdLoadingPanel: interactable follows show directly rather than its inverse.
    /// </summary>
    public void ApplyAdLoadingPanelDirect(bool show)
    {
        _AdLoadingPanel.gameObject.SetActive(show);
        _WatchAds.interactable = show;
    }

    public Vector3 GetPositionRewardIcon()
    {
        return _IconReward.position;
    }
}
