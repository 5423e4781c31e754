/*
 * Drives a language-selection panel. On Awake it clones a button template once for each language
 * that ApplicationLanguage reports as supported. Each clone's click listener switches the app
 * language, plays sounds and rewrites the panel's heading label, and the LanguageItem components
 * it creates are kept in a list. The opening methods register the panel as a dialog with
 * ApplicationManager, show the hub, switch UIGameManager to its coins hub, reset the heading and
 * redraw the items. The closing methods undo this in reverse order, and some of them then play a
 * sound event. The item list is state shared by all of these: every build replaces it, and the
 * refresh helpers read it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using SmartLocalization;

public class UILanguageManager : Singleton<UILanguageManager>, IHudController
{
    #region Class properties

    [Header("Data")]
    [SerializeField] private LanguageIcon _LanguageIcon;

    [Header("References")]
    [SerializeField] private Transform _TransformHub;
    /// <summary>
    /// Parent that receives every cloned button. Clones from repeated builds all pile up under it.
    /// </summary>
    [SerializeField] private Transform _GroupButtonLanguage;
    /// <summary>
    /// Template that is cloned once per supported language. A clone needs a LanguageItem component,
    /// or it is left under the group with no listener and is not tracked.
    /// </summary>
    [SerializeField] private Transform _TransformButtonLanguage;

    [Header("Language")]
    [SerializeField] private Text _LabelLanguage;

    /// <summary>
    /// Stays null until a build method runs. Items are added in the order GetSupportLanguage
    /// returns them, but skipped clones leave gaps. For example, if the second of three clones
    /// lacks LanguageItem, index 1 here holds the third language.
    /// </summary>
    private List<LanguageItem> _ListLanguageItem;

    #endregion
    #region Monobehavior functions

    #region Awake group
    /// <summary>
    /// base.Awake runs before InitButton. Building here means the list already exists when
    /// EnableHud later refreshes it.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        InitButton();
    }
    /// <summary>
    /// Calls base.Awake again and builds through RebuildLanguageButtonsFromCache. The new list
    /// replaces the old one, so clones from an earlier build stay in the group but are no longer
    /// refreshed.
    /// </summary>
    protected void RegisterInstance25()
    {
        base.Awake();
        RebuildLanguageButtonsFromCache();
    }
    /// <summary>
    /// Same pattern as above, rebuilding through InitButton. Any earlier clones remain as children
    /// of the group.
    /// </summary>
    protected void RegisterInstance28()
    {
        base.Awake();
        InitButton();
    }
    #endregion
    
    #endregion
    #region Class functions

    #region Core group

    /// <summary>
    /// Registration with ApplicationManager happens before the hub is shown. The heading is then
    /// reset, and every tracked item redraws through RefreshView.
    /// </summary>
    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _TransformHub.gameObject.SetActive(true);
        Singleton<UIGameManager>.Instance.EnableHubCoins();
        RefreshLabelLanguage();
        RefreshAllLanguageItems();
    }
    /// <summary>
    /// Reverses EnableHud step by step: it hides the hub, hands the HUD back to the level hub, and
    /// only then unregisters the dialog.
    /// </summary>
    public void DisableHud()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    /// <summary>
    /// The panel closes first. The tap sound then plays with this manager as its source.
    /// </summary>
    public void Close()
    {
        DisableHud();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    #endregion
    #region Initialization group

    /// <summary>
    /// Starts a fresh list. For each supported language it clones the template into the group, tags
    /// the clone with the language code, draws it and attaches a click listener. With three
    /// supported languages whose clones all carry LanguageItem, this adds three children and a list
    /// of three.
    /// </summary>
    public void InitButton()
    {
        _ListLanguageItem = new List<LanguageItem>();

        List<SmartCultureInfo> outputLanguages = Singleton<ApplicationLanguage>.Instance.GetSupportLanguage();
        for (int i = 0; i < outputLanguages.Count; i++)
        {
            // data is declared inside the loop body, so each listener captures its own language
            // entry rather than a shared variable.
            var data = outputLanguages[i];
            var obj = Instantiate(_TransformButtonLanguage.gameObject, _GroupButtonLanguage);
            var item = obj.GetComponent<LanguageItem>();

            // A clone without LanguageItem stays in the hierarchy. It gets no code, no view and no
            // listener, and it is left out of the list.
            if (item == null)
            {
                continue;
            }

            item.SetLanguageCode(data.languageCode);
            item.RefreshView();
            // On click, the language switches first and a tap sound plays, attributed to
            // ApplicationLanguage. The heading is then rewritten on the singleton instance, and a
            // second tap sound plays, attributed to this manager. Because the switch comes first,
            // the label refresh reads Text_label_language after the change.
            item.AddListener(() =>
            {
                Singleton<ApplicationLanguage>.Instance.ChangeLanguage(data.languageCode);

                AnalyticsTracker.PlaySound(Singleton<ApplicationLanguage>.Instance, AudioDefinitions.SoundEvent.TapOnButton);
                Singleton<UILanguageManager>.Instance.RefreshLabelLanguage();

                AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
            });
            _ListLanguageItem.Add(item);
        }
    }
    /// <summary>
    /// Builds exactly as InitButton does. Only the listener differs: it plays BoxOpen, refreshes
    /// the heading through RefreshLabelOnSelect, then plays None.
    /// </summary>
    public void RebuildLanguageButtonsFromCache()
    {
        _ListLanguageItem = new List<LanguageItem>();

        List<SmartCultureInfo> outputLanguages = Singleton<ApplicationLanguage>.Instance.GetSupportLanguage();
        for (int i = 0; i < outputLanguages.Count; i++)
        {
            var data = outputLanguages[i];
            var obj = Instantiate(_TransformButtonLanguage.gameObject, _GroupButtonLanguage);
            var item = obj.GetComponent<LanguageItem>();

            if (item == null)
            {
                continue;
            }

            item.SetLanguageCode(data.languageCode);
            item.RefreshView();
            item.AddListener(() =>
            {
                Singleton<ApplicationLanguage>.Instance.ChangeLanguage(data.languageCode);

                AnalyticsTracker.PlaySound(Singleton<ApplicationLanguage>.Instance, AudioDefinitions.SoundEvent.BoxOpen);
                Singleton<UILanguageManager>.Instance.RefreshLabelOnSelect();

                AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
            });
            _ListLanguageItem.Add(item);
        }
    }
    /// <summary>
    /// Builds exactly as InitButton does. The listener plays TapOnButton, refreshes the heading
    /// through RefreshLabelOnSelect, then plays Diamonds.
    /// </summary>
    public void RebuildLanguageButtonsFromSupported()
    {
        _ListLanguageItem = new List<LanguageItem>();

        List<SmartCultureInfo> outputLanguages = Singleton<ApplicationLanguage>.Instance.GetSupportLanguage();
        for (int i = 0; i < outputLanguages.Count; i++)
        {
            var data = outputLanguages[i];
            var obj = Instantiate(_TransformButtonLanguage.gameObject, _GroupButtonLanguage);
            var item = obj.GetComponent<LanguageItem>();

            if (item == null)
            {
                continue;
            }

            item.SetLanguageCode(data.languageCode);
            item.RefreshView();
            item.AddListener(() =>
            {
                Singleton<ApplicationLanguage>.Instance.ChangeLanguage(data.languageCode);

                AnalyticsTracker.PlaySound(Singleton<ApplicationLanguage>.Instance, AudioDefinitions.SoundEvent.TapOnButton);
                Singleton<UILanguageManager>.Instance.RefreshLabelOnSelect();

                AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
            });
            _ListLanguageItem.Add(item);
        }
    }
    /// <summary>
    /// Builds exactly as InitButton does. The listener plays BoxOpen, refreshes the heading through
    /// RefreshLabelOnChange, then plays ExploseGold.
    /// </summary>
    public void RebuildLanguageButtonsFromBOPD()
    {
        _ListLanguageItem = new List<LanguageItem>();

        List<SmartCultureInfo> outputLanguages = Singleton<ApplicationLanguage>.Instance.GetSupportLanguage();
        for (int i = 0; i < outputLanguages.Count; i++)
        {
            var data = outputLanguages[i];
            var obj = Instantiate(_TransformButtonLanguage.gameObject, _GroupButtonLanguage);
            var item = obj.GetComponent<LanguageItem>();

            if (item == null)
            {
                continue;
            }

            item.SetLanguageCode(data.languageCode);
            item.RefreshView();
            item.AddListener(() =>
            {
                Singleton<ApplicationLanguage>.Instance.ChangeLanguage(data.languageCode);

                AnalyticsTracker.PlaySound(Singleton<ApplicationLanguage>.Instance, AudioDefinitions.SoundEvent.BoxOpen);
                Singleton<UILanguageManager>.Instance.RefreshLabelOnChange();

                AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
            });
            _ListLanguageItem.Add(item);
        }
    }
    /// <summary>
    /// Builds exactly as InitButton does. The listener plays BoxAppear, refreshes the heading
    /// through RefreshLabelOnChange, then plays ExploseGold.
    /// </summary>
    public void RebuildLanguageButtonsFromLoaded()
    {
        _ListLanguageItem = new List<LanguageItem>();

        List<SmartCultureInfo> outputLanguages = Singleton<ApplicationLanguage>.Instance.GetSupportLanguage();
        for (int i = 0; i < outputLanguages.Count; i++)
        {
            var data = outputLanguages[i];
            var obj = Instantiate(_TransformButtonLanguage.gameObject, _GroupButtonLanguage);
            var item = obj.GetComponent<LanguageItem>();

            if (item == null)
            {
                continue;
            }

            item.SetLanguageCode(data.languageCode);
            item.RefreshView();
            item.AddListener(() =>
            {
                Singleton<ApplicationLanguage>.Instance.ChangeLanguage(data.languageCode);

                AnalyticsTracker.PlaySound(Singleton<ApplicationLanguage>.Instance, AudioDefinitions.SoundEvent.BoxAppear);
                Singleton<UILanguageManager>.Instance.RefreshLabelOnChange();

                AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
            });
            _ListLanguageItem.Add(item);
        }
    }

    #endregion
    #region Handling group

    /// <summary>
    /// Follows the same opening order as EnableHud. The item refresh goes through
    /// ApplyGermanLabelStateToItems, whose loop starts at index 1.
    /// </summary>
    public void ShowHubCoinsAndRefresh()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _TransformHub.gameObject.SetActive(true);
        Singleton<UIGameManager>.Instance.EnableHubCoins();

        RefreshLabelOnOpen();
        ApplyGermanLabelStateToItems();
    }
    /// <summary>
    /// Follows the same opening order as EnableHud. ApplyMixedLabelStateToItems redraws every
    /// tracked item, like RefreshAllLanguageItems.
    /// </summary>
    public void ShowHubCoinsFromManager()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _TransformHub.gameObject.SetActive(true);
        Singleton<UIGameManager>.Instance.EnableHubCoins();
        RefreshLabelOnShow();
        ApplyMixedLabelStateToItems();
    }
    /// <summary>
    /// Follows the same opening order as EnableHud. ApplyTraditionalLabelStateToItems starts its
    /// loop at index 1.
    /// </summary>
    public void ShowHubSetDialogCoins()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _TransformHub.gameObject.SetActive(true);
        Singleton<UIGameManager>.Instance.EnableHubCoins();
        RefreshLabelLanguage();
        ApplyTraditionalLabelStateToItems();
    }
    /// <summary>
    /// This method and the hide methods after it each run the same three steps as DisableHud, in
    /// the same order: hide the hub, enable the level hub, then unregister the dialog.
    /// </summary>
    public void ExitToLevelHubAlt()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    public void ReturnToLevelHub()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    public void ReturnToLevelHubAlt()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    public void HideHubWithCoins()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    public void ExitToLevelHubWithPanel()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    public void HideHubWithCoinsAlt()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    public void HideHubUnsetDialog()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }
    public void ShowHubLevel()
    {
        _TransformHub.gameObject.SetActive(false);
        Singleton<UIGameManager>.Instance.EnableHubLevel();
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
    }

    /// <summary>
    /// Each close helper pairs one hide method with a sound event. The hide runs first, so the
    /// sound plays after the dialog has been unregistered.
    /// </summary>
    public void CloseHubByDiamondsAlt()
    {
        ExitToLevelHubAlt();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }
    public void CloseHubByTapCraftBeta()
    {
        ExitToLevelHubAlt();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
    }
    /// <summary>
    /// Same result as Close, reached through HideHubWithCoins.
    /// </summary>
    public void CloseHubByTapButtonCoins()
    {
        HideHubWithCoins();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }
    public void ExitToLevelHubBackward()
    {
        ReturnToLevelHubAlt();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
    }
    /// <summary>
    /// Plays the None event after hiding. What that event does is decided inside AnalyticsTracker.
    /// </summary>
    public void CloseHubNoEvent()
    {
        ReturnToLevelHubAlt();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
    }
    public void CloseHubByMergeCompletedAlt()
    {
        ReturnToLevelHubAlt();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
    }
    /// <summary>
    /// Hides through HideHubUnsetDialog, then plays BoxAppear.
    /// </summary>
    public void CloseHubByBoxAppear()
    {
        HideHubUnsetDialog();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
    }
    public void CloseHubByBoxAppearAlt()
    {
        HideHubWithCoins();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
    }
    public void CloseHubByExploseGold()
    {
        HideHubUnsetDialog();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
    }
    /// <summary>
    /// ShowHubLevel hides the hub like the other exits before MergeCompleted plays.
    /// </summary>
    public void CloseHubByMergeCompleted()
    {
        ShowHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
    }
    public void CloseHubByTapCraftAlt()
    {
        ReturnToLevelHubAlt();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
    }
    public void CloseHubByDiamondsBeta()
    {
        ShowHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }
    public void CloseHubByTapCraft()
    {
        HideHubWithCoinsAlt();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
    }
    public void CloseHubByDiamonds()
    {
        ShowHubLevel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
    }
    /// <summary>
    /// Same steps as Close, routed through ExitToLevelHubWithPanel.
    /// </summary>
    public void CloseHubByTapPanel()
    {
        ExitToLevelHubWithPanel();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }
    public void CloseHubByTapButton()
    {
        HideHubWithCoins();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    #endregion
    #region Support group
    /// <summary>
    /// Every RefreshLabel variant writes the same static text into the heading. They differ only in
    /// which callers use them.
    /// </summary>
    void RefreshLabelOnShow()
    {
        _LabelLanguage.text = ApplicationLanguage.Text_label_language;
    }
    void RefreshLabelLanguage()
    {
        _LabelLanguage.text = ApplicationLanguage.Text_label_language;
    }
    void RefreshLabelOnChange()
    {
        _LabelLanguage.text = ApplicationLanguage.Text_label_language;
    }
    void RefreshLabelOnOpen()
    {
        _LabelLanguage.text = ApplicationLanguage.Text_label_language;
    }
    void RefreshLabelOnSelect()
    {
        _LabelLanguage.text = ApplicationLanguage.Text_label_language;
    }

    /// <summary>
    /// Redraws each tracked item in list order. It throws NullReferenceException if no build method
    /// has run yet, because the list is still null at that point.
    /// </summary>
    void RefreshAllLanguageItems()
    {
        for (int i = 0; i < _ListLanguageItem.Count; i++)
        {
            _ListLanguageItem[i].RefreshView();
        }
    }
    /// <summary>
    /// The loop begins at index 1, so only items from the second onward redraw. With zero or one
    /// tracked item, the body never runs.
    /// </summary>
    void ApplyGermanLabelStateToItems()
    {
        for (int i = 1; i < _ListLanguageItem.Count; i++)
        {
            _ListLanguageItem[i].RefreshView();
        }
    }
    /// <summary>
    /// Same range as ApplyGermanLabelStateToItems: it redraws indices 1 through Count minus 1.
    /// </summary>
    void ApplyTraditionalLabelStateToItems()
    {
        for (int i = 1; i < _ListLanguageItem.Count; i++)
        {
            _ListLanguageItem[i].RefreshView();
        }
    }
    /// <summary>
    /// The loop starts at index 0, so every tracked item redraws. This matches
    /// RefreshAllLanguageItems.
    /// </summary>
    void ApplyMixedLabelStateToItems()
    {
        for (int i = 0; i < _ListLanguageItem.Count; i++)
        {
            _ListLanguageItem[i].RefreshView();
        }
    }

    #endregion
    #endregion
}
