/*
 * Button handlers and HUD helpers for the bonus panel. Each tap handler plays a sound through
 * AnalyticsTracker.PlaySound, passing this component and a sound event. It then asks the
 * BonusManager singleton to start a rewarded-ad or watch-ads flow, so the sound always comes
 * before the ad request. The show and hide methods switch the active state of the
 * _TransformBonusHud GameObject, and some then copy three ApplicationLanguage strings into the
 * labels. The sprite methods write to _IconReward, and all methods share only the serialized
 * references set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBonusManager : MonoBehaviour
{
    /// <summary>
    /// Every show and hide method checks this for null first, so with no HUD assigned they skip the
    /// toggle and still run any label refresh that follows.
    /// </summary>
    [Header("UI")][SerializeField] private Transform _TransformBonusHud;
    /// <summary>
    /// All sprite setters write here without a null check, so this must be assigned before any of
    /// them is called.
    /// </summary>
    [SerializeField] private SpriteRenderer _IconReward;
    /// <summary>
    /// Every label method writes all three labels without null checks, so all three must be
    /// assigned.
    /// </summary>
    [Header("Language")][SerializeField] private Text _LabelBonusReward;
    [SerializeField] private Text _LabelFree;
    [SerializeField] private Text _LabelWatchAds;

    /// <summary>
    /// Same flow as OnSecondaryButtonTapped and WatchAdsForReward: a TapOnButton sound, then
    /// BonusManager.WatchAdsForReward.
    /// </summary>
    public void OnWatchAdsButtonClicked()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        BonusManager.Instance.WatchAdsForReward();
    }
    public void Init()
    {
    } 
    public void OnCraftTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        BonusManager.Instance.ShowRewardedAdForFreeDiamonds();
    }
    /// <summary>
    /// Labels hold the strings read at call time, so call this or one of its equivalents again
    /// after ApplicationLanguage changes.
    /// </summary>
    public void SetLabelTexts()
    {
        _LabelFree.text = ApplicationLanguage.Text_label_free;
        _LabelWatchAds.text = ApplicationLanguage.Text_label_watch_ads;
        _LabelBonusReward.text = ApplicationLanguage.Text_label_bonus_reward;
    }
    public void OnPrimaryButtonTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        BonusManager.Instance.ShowRewardedAdForCoins();
    }
    /// <summary>
    /// Deactivating the GameObject also hides its children, and calling this on an already hidden
    /// HUD changes nothing.
    /// </summary>
    public void HideHud()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    public void OnExplodeGoldTapped()
    {
        // Plays the ExploseGold event, then requests the coin ad, the same as
        // OnExplodeGoldClicked.
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold); 
        BonusManager.Instance.ShowRewardedAdForCoins();
    }
    public void OnNoRewardClaimed()
    {
        // Passes SoundEvent.None, then requests the RandomBoxB ad.
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None); 
        BonusManager.Instance.ShowRewardedAdForRandomBoxB();
    }

    public void OnSecondaryButtonTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        BonusManager.Instance.WatchAdsForReward();
    }
    public void OnBoxAppearTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        BonusManager.Instance.ShowRewardedAdForFreeDiamonds();
    }
    public void EmptyHandler1()
    { 
    }
    public void HideRewardHud()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    public void SetRewardIcon(Sprite sprite)
    {
        _IconReward.sprite = sprite;

    }

    /// <summary>
    /// Labels are refreshed even though the HUD is now hidden, so they are current the next time it
    /// is shown.
    /// </summary>
    public void HideHudAndRefresh()
    {


        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
        // Runs whether or not the HUD reference is assigned.
        RefreshLanguage();
    }
    
    public void HideHudAndLocalize()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
        LocalizeLabels();
    }
    /// <summary>
    /// Unity creates MonoBehaviour components itself, so setup that needs serialized fields belongs
    /// in Unity callbacks or Init, not here.
    /// </summary>
    public UIBonusManager()
    {
    }
    public void SetRewardSprite(Sprite sprite)
    {
        _IconReward.sprite = sprite;

    }
    public void OnBackwardTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward); 
        BonusManager.Instance.ShowRewardedAdForFreeDiamonds();
    }

    public void EmptyHandler2()
    { 
    }
    public void HideBonusHud()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Activates the HUD first, then rewrites the labels so they show the current language.
    /// </summary>
    public void ShowHudAndRefresh()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        RefreshLanguage();
    }
    /// <summary>
    /// Only hides the HUD; the label text and icon sprite stay as they were for the next show.
    /// </summary>
    public void Close()
    { 
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Plays ExploseGold and requests the coin ad.
    /// </summary>
    public void OnExplodeGoldClicked()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold); 
        BonusManager.Instance.ShowRewardedAdForCoins();
    }
    public void ApplyRewardIcon(Sprite sprite)
    {
        _IconReward.sprite = sprite;

    }
    public void EmptyHandler3()
    { 
    }
    public void EmptyHandler4()
    { 
    }
    public void SetIcon(Sprite sprite)
    {
        _IconReward.sprite = sprite;
    }
    public void HideBonusPanel()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    public void OnBoxAppearClicked()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear); 
        BonusManager.Instance.ShowRewardedAdForFreeDiamonds();
    }
    /// <summary>
    /// Has the same name as BonusManager's method, but this one also plays the TapOnButton sound
    /// before forwarding.
    /// </summary>
    public void WatchAdsForReward()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        BonusManager.Instance.WatchAdsForReward();
    }
    public void OnBoxAppearPressed()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear); 
        BonusManager.Instance.ShowRewardedAdForFreeDiamonds();
    }
    public void HideRewardPanel()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Differs from ShowHudAndRefresh only by calling RefreshLabelText, which writes the same three
    /// strings.
    /// </summary>
    public void ShowHudAndRefreshLabels()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        RefreshLabelText();
    }
    public void LocalizeLabels()
    {
        _LabelFree.text = ApplicationLanguage.Text_label_free;
        _LabelWatchAds.text = ApplicationLanguage.Text_label_watch_ads;
        _LabelBonusReward.text = ApplicationLanguage.Text_label_bonus_reward;
    }
    /// <summary>
    /// Plays ExploseGold like the other explode-gold handlers, but requests the free-diamonds ad
    /// instead of the coin ad.
    /// </summary>
    public void OnExplodeGoldPressed()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold); 
        BonusManager.Instance.ShowRewardedAdForFreeDiamonds();
    }
    public void RefreshLabelText()
    {
        _LabelFree.text = ApplicationLanguage.Text_label_free;
        _LabelWatchAds.text = ApplicationLanguage.Text_label_watch_ads;
        _LabelBonusReward.text = ApplicationLanguage.Text_label_bonus_reward;
    }
    public void EmptyHandler5()
    {
    }
    //Renew Language
    public void RefreshLanguage()
    {
        // All the label methods (SetLabelTexts, LocalizeLabels, RefreshLabelText, RefreshLanguage)
        // assign these same three ApplicationLanguage values.
        _LabelFree.text = ApplicationLanguage.Text_label_free;
        _LabelWatchAds.text = ApplicationLanguage.Text_label_watch_ads;
        _LabelBonusReward.text = ApplicationLanguage.Text_label_bonus_reward;
    }
    public void EmptyHandler6()
    {
    }
    public void HideHudPanel()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Hides the HUD, then writes the labels through RefreshLabelText.
    /// </summary>
    public void HideHudAndRefreshLabels()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
        RefreshLabelText();
    }
    public void HideHudAndLocalizeLabels()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(false);
        }
        LocalizeLabels();
    }
    public void ShowHudRefreshText()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        RefreshLabelText();
    }
    public void EmptyHandler7()
    {
    }
    public void EmptyHandler8()
    {
    }
    public void UpdateRewardIcon(Sprite sprite)
    {
        _IconReward.sprite = sprite;

    }
    /// <summary>
    /// Passes SoundEvent.None, then starts the watch-ads flow rather than a specific ad.
    /// </summary>
    public void OnNoRewardWatchAds()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None); 
        BonusManager.Instance.WatchAdsForReward();
    }
    /// <summary>
    /// Plays BoxOpen, then requests the RandomBoxB ad, as OnNoRewardClaimed does after its None
    /// sound.
    /// </summary>
    public void OnBoxOpenTapped()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen); 
        BonusManager.Instance.ShowRewardedAdForRandomBoxB();
    }
    /// <summary>
    /// Shows the HUD, then fills the labels through SetLabelTexts.
    /// </summary>
    public void ShowHudAndLocalize()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        SetLabelTexts();
    }
    public void EmptyHandler9()
    {
    }
    /// <summary>
    /// Plays BoxOpen, then starts the general watch-ads flow.
    /// </summary>
    public void OnBoxOpenWatchAds()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen); 
        BonusManager.Instance.WatchAdsForReward();
    }
    public void ChangeRewardIcon(Sprite sprite)
    {
        _IconReward.sprite = sprite;

    }
    /// <summary>
    /// Only activates the HUD; the labels keep their last text, so call a refresh method as well if
    /// the language may have changed.
    /// </summary>
    public void ShowHud()
    {
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Plays BoxAppear like OnBoxAppearTapped, but requests the coin ad rather than free diamonds.
    /// </summary>
    public void OnBoxAppearAccepted()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear); 
        BonusManager.Instance.ShowRewardedAdForCoins();
    }
    public void EmptyHandler10()
    { 
    }
    /// <summary>
    /// Same effect as ShowHudAndRefresh: activate the HUD if it is assigned, then rewrite all three
    /// labels.
    /// </summary>
    public void EnableHud()
    { 
        if (_TransformBonusHud != null)
        {
            _TransformBonusHud.gameObject.SetActive(true);
        }
        RefreshLanguage();
    }
}
