/*
 * Bridges a Unity UI panel and the CocaManager singleton. Button handlers first pass this
 * component and a sound event to AnalyticsTracker.PlaySound. They then call one of five
 * CocaManager methods (MinValue, MaxValue, PlusValue, MinusValue, ExchangeValue) when an instance
 * exists. Other handlers toggle the HUD object, and some also rewrite four labels from
 * ApplicationLanguage's static strings. Separate setters write caller-supplied text and a colour
 * into the exchange input field. The class keeps no state beyond its serialized references, so the
 * methods can be called in any order.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The handlers share one shape: the sound call comes before the singleton check, so the sound
/// still plays when no CocaManager instance exists. Only the forwarded call is skipped in that
/// case.
/// </summary>
public class UICocaManager : MonoBehaviour
{
    // UI
    [SerializeField][Header("UI")] private Transform _TransformHud;
    /// <summary>
    /// Written only by the exchange-input setters, which all skip the write when this is null. The
    /// field's inner textComponent is not checked, so it must be set on the InputField itself.
    /// </summary>
    [SerializeField][Header("UI")] private InputField _IPValueExchange;

    // Language
    [SerializeField][Header("Language")] private Text _LabelCurrencyExchange;
    [SerializeField] private Text _LabelExchange;
    [SerializeField] private Text _LabelMax;
    [SerializeField] private Text _LabelMin;

    /// <summary>
    /// The body is empty, so calling it prepares nothing. The serialized references must already be
    /// set up in the scene before the other methods run.
    /// </summary>
    public void Init() { }

    #region Language
    /// <summary>
    /// Reads the four ApplicationLanguage strings at call time and copies them into the labels in a
    /// fixed order. If Text_label_max changed since the last call, only _LabelMax shows new text,
    /// but all four are rewritten anyway. An exception on the second label leaves the third and
    /// fourth holding their old text. EnableHud calls this after showing the HUD.
    /// </summary>
    public void RefreshLanguage()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments as RefreshLanguage. HideHudAndRefreshLabelsE calls it after hiding the
    /// HUD, so the text is current when the HUD is next shown.
    /// </summary>
    public void ApplyLocalizedLabels()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments as RefreshLanguage; ShowHudAndRefreshLabels calls it after activating
    /// the HUD.
    /// </summary>
    public void RefreshLabelsB()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments; HideHudAndRefreshLabels calls it after deactivating the HUD.
    /// </summary>
    public void RefreshLabelsC()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments as the other refresh methods. Each one copies whatever the static
    /// strings hold at that moment, so its effect depends only on when it is called.
    /// </summary>
    public void RefreshLabelsD()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    public void RefreshLabelsE()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    public void RefreshLabelsF()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments; HideHudAndRefreshLabelsF runs this after the HUD is turned off.
    /// </summary>
    public void RefreshLabelsG()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    public void RefreshLabelsH()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    public void RefreshLabelsI()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments; both HideHudAndRefreshLabelsB and HideHudAndRefreshLabelsC end by
    /// calling this one.
    /// </summary>
    public void RefreshLabelsJ()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    public void RefreshLabelsK()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments; ShowHudAndRefreshLabelsC calls it after activating the HUD.
    /// </summary>
    public void RefreshLabelsL()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments. It is reached from both ShowHudAndRefreshLabelsB and
    /// HideHudAndRefreshLabelsD, so it runs on both a show path and a hide path.
    /// </summary>
    public void RefreshLabelsM()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    /// <summary>
    /// Same four assignments; ShowHudAndRefreshLabelsD calls it after activating the HUD.
    /// </summary>
    public void RefreshLabelsN()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }

    public void RefreshLabelsO()
    {
        _LabelCurrencyExchange.text = ApplicationLanguage.Text_label_currency_exchange;
        _LabelExchange.text = ApplicationLanguage.Text_label_exchange;
        _LabelMax.text = ApplicationLanguage.Text_label_max;
        _LabelMin.text = ApplicationLanguage.Text_label_min;
    }
    #endregion

    #region Sound
    /// <summary>
    /// These eleven methods have empty bodies. Calling any of them plays no sound and changes no
    /// state.
    /// </summary>
    public void EmptyStepOne() { }
    public void EmptyStepTwo() { }
    public void EmptyStepThree() { }
    public void EmptyStepFour() { }
    public void EmptyStepFive() { }
    public void EmptyStepSix() { }
    public void EmptyStepSeven() { }
    public void EmptyStepEight() { }
    public void EmptyStepNine() { }
    public void EmptyStepTen() { }
    public void EmptyStepEleven() { }
    #endregion

    #region Coca
    /// <summary>
    /// Plays the ExploseGold sound, then forwards to CocaManager.MinValue only if the singleton
    /// instance is non-null. With no instance, the click produces the sound alone. The handlers
    /// from here through OnExploseGoldClickedG are identical.
    /// </summary>
    public void OnExploseGoldClickedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnExploseGoldClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnExploseGoldClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnExploseGoldClickedD()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnExploseGoldClickedE()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnExploseGoldClickedF()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnExploseGoldClickedG()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Several handlers reach the same CocaManager method and differ only in the sound event
    /// passed. This one and OnMergeCompletedC both call MinValue. Changing the target of one
    /// handler does not change the others.
    /// </summary>
    public void OnTapButtonClickedA()
    {
        // The sound event and the MinValue target are independent. Changing one of them in this
        // handler leaves its B and C siblings as they are.
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnTapButtonClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnTapButtonClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Plays MergeCompleted and then calls MinValue. Handlers A through E in this group are
    /// identical. ShowHudOnMergeCompleted plays the same sound but shows the HUD instead of calling
    /// CocaManager.
    /// </summary>
    public void OnMergeCompletedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnMergeCompletedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnMergeCompletedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnMergeCompletedD()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnMergeCompletedE()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Plays the Backward sound and forwards to MinValue. Every handler from A to K in this group
    /// calls MinValue.
    /// </summary>
    public void OnBackwardClickedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedD()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedE()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedF()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedG()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedH()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedI()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedJ()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBackwardClickedK()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Backward);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Passes SoundEvent.None to PlaySound and, unlike most of its siblings, calls MaxValue. In the
    /// None group, C calls PlusValue and the rest call MinValue.
    /// </summary>
    public void OnNoneClickedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MaxValue();
    }

    public void OnNoneClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// This one in the None group calls PlusValue rather than MinValue.
    /// </summary>
    public void OnNoneClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.PlusValue();
    }

    public void OnNoneClickedD()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnNoneClickedE()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnNoneClickedF()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnNoneClickedG()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnNoneClickedH()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnNoneClickedI()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.None);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Plays BoxAppear and calls MinValue. Handlers A to F in this group do the same, while G calls
    /// MinusValue.
    /// </summary>
    public void OnBoxAppearClickedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBoxAppearClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBoxAppearClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBoxAppearClickedD()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBoxAppearClickedE()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBoxAppearClickedF()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// The only BoxAppear handler that calls MinusValue.
    /// </summary>
    public void OnBoxAppearClickedG()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinusValue();
    }

    /// <summary>
    /// Plays BoxOpen and calls MinValue; A to C are identical. OnBoxOpenShowHud and
    /// OnBoxOpenHideHud use the same sound to toggle the HUD instead.
    /// </summary>
    public void OnBoxOpenClickedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBoxOpenClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnBoxOpenClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Plays Diamonds and calls MinValue. In this group E calls PlusValue, and OnDiamondsClickedA
    /// further down hides the HUD without touching CocaManager.
    /// </summary>
    public void OnDiamondsClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnDiamondsClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnDiamondsClickedD()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// The only Diamonds click handler that calls PlusValue.
    /// </summary>
    public void OnDiamondsClickedE()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.PlusValue();
    }

    public void OnDiamondsClickedF()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnDiamondsClickedG()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Plays TapOnCraft and calls MinValue; A through F here are the same.
    /// </summary>
    public void OnTapCraftClickedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnTapCraftClickedB()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnTapCraftClickedC()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnTapCraftClickedD()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnTapCraftClickedE()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    public void OnTapCraftClickedF()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnCraft);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Plus, Min, Max, Exchange and Minus all play TapOnButton. Each calls a different one of the
    /// five CocaManager methods; this one calls PlusValue.
    /// </summary>
    public void Plus()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.PlusValue();
    }

    /// <summary>
    /// Calls MinValue, the same target that most event-named handlers above reach.
    /// </summary>
    public void Min()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinValue();
    }

    /// <summary>
    /// Calls MaxValue; OnNoneClickedA reaches the same method with SoundEvent.None.
    /// </summary>
    public void Max()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MaxValue();
    }

    /// <summary>
    /// The only handler in the class that reaches ExchangeValue.
    /// </summary>
    public void Exchange()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.ExchangeValue();
    }

    /// <summary>
    /// Calls MinusValue, the same method OnBoxAppearClickedG reaches.
    /// </summary>
    public void Minus()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (Singleton<CocaManager>.Instance != null) Singleton<CocaManager>.Instance.MinusValue();
    }

    /// <summary>
    /// Plays TapOnButton and deactivates the HUD GameObject, which also deactivates its children in
    /// the hierarchy. The labels are not refreshed and CocaManager is not called.
    /// </summary>
    public void Close()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
    }

    /// <summary>
    /// Plays MergeCompleted, then activates the HUD. Calling it while the HUD is already active
    /// changes nothing beyond the sound.
    /// </summary>
    public void ShowHudOnMergeCompleted()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
    }

    /// <summary>
    /// Despite sharing the Diamonds click naming with B to G, this one hides the HUD and makes no
    /// CocaManager call.
    /// </summary>
    public void OnDiamondsClickedA()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
    }

    /// <summary>
    /// The show and hide handlers from here to OnDiamondsHideHud each pair one sound with one
    /// SetActive value. Apart from the sound, they do exactly what EnableHud or Close do to the
    /// HUD.
    /// </summary>
    public void OnExploseGoldShowHud()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.ExploseGold);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
    }

    public void OnBoxAppearShowHud()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
    }

    public void OnBoxOpenShowHud()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
    }

    public void OnBoxOpenHideHud()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
    }

    public void OnDiamondsHideHud()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.Diamonds);
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
    }

    /// <summary>
    /// Activates the HUD first, then calls RefreshLanguage. If the HUD field is null, the labels
    /// are still refreshed, because only the SetActive line is guarded. This method and the
    /// combined show/hide methods below play no sound.
    /// </summary>
    public void EnableHud()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
        RefreshLanguage();
    }

    /// <summary>
    /// Hides the HUD and then rewrites the labels through RefreshLabelsC. Setting Text.text does
    /// not require the object to be active, so the new strings are already in place when the HUD is
    /// next shown.
    /// </summary>
    public void HideHudAndRefreshLabels()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
        RefreshLabelsC();
    }

    /// <summary>
    /// Activates the HUD, then refreshes the labels through RefreshLabelsB. The B, C and D variants
    /// below differ only in which identical refresh method they call.
    /// </summary>
    public void ShowHudAndRefreshLabels()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
        RefreshLabelsB();
    }

    public void ShowHudAndRefreshLabelsB()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
        RefreshLabelsM();
    }

    public void ShowHudAndRefreshLabelsC()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
        RefreshLabelsL();
    }

    public void ShowHudAndRefreshLabelsD()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(true);
        RefreshLabelsN();
    }

    /// <summary>
    /// Hides the HUD and refreshes through RefreshLabelsJ; HideHudAndRefreshLabelsC performs the
    /// same two steps.
    /// </summary>
    public void HideHudAndRefreshLabelsB()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
        RefreshLabelsJ();
    }

    public void HideHudAndRefreshLabelsC()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
        RefreshLabelsJ();
    }

    /// <summary>
    /// Hides the HUD and refreshes through RefreshLabelsM, the same refresh that
    /// ShowHudAndRefreshLabelsB uses on its show path.
    /// </summary>
    public void HideHudAndRefreshLabelsD()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
        RefreshLabelsM();
    }

    /// <summary>
    /// Hides the HUD and refreshes through ApplyLocalizedLabels.
    /// </summary>
    public void HideHudAndRefreshLabelsE()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
        ApplyLocalizedLabels();
    }

    /// <summary>
    /// Hides the HUD and refreshes through RefreshLabelsG.
    /// </summary>
    public void HideHudAndRefreshLabelsF()
    {
        if (_TransformHud != null) _TransformHud.gameObject.SetActive(false);
        RefreshLabelsG();
    }
    #endregion

    #region Input
    /// <summary>
    /// Writes the given string into the input field, then sets the colour of the field's displayed
    /// text component. The placeholder graphic is separate and keeps its own colour. If the field
    /// is null, neither step runs. A null textExchangeValue is passed straight to InputField.text,
    /// with no conversion here.
    /// </summary>
    public void SetExchangeInputA(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    /// <summary>
    /// Same two writes as SetExchangeInputA. Whichever setter runs last decides both the text and
    /// its colour.
    /// </summary>
    public void SetExchangeInputB(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    public void SetExchangeInputC(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    public void SetExchangeInputD(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    /// <summary>
    /// Same body as the other exchange-input setters. The field holds only one value, so text
    /// passed here replaces anything an earlier setter wrote.
    /// </summary>
    public void SetExchangeInputJ(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    public void SetExchangeInputE(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    public void SetExchangeInputK(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    /// <summary>
    /// Same guarded text-then-colour write as the lettered setters. A caller can format a value and
    /// choose a colour, for example a string with Color.red, and both appear together in the field.
    /// </summary>
    public void UpdateTextExchangeValue(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    public void SetExchangeInputH(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    public void SetExchangeInputI(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    public void SetExchangeInputG(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }

    /// <summary>
    /// Same guarded write; the colour is applied to textComponent after the text, so both settle in
    /// the same call.
    /// </summary>
    public void SetExchangeInputF(string textExchangeValue, Color colorText)
    {
        if (_IPValueExchange != null)
        {
            _IPValueExchange.text = textExchangeValue;
            _IPValueExchange.textComponent.color = colorText;
        }
    }
    #endregion
}
