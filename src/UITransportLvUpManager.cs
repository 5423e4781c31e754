/*
 * Drives the transport upgrade panel. A step toggle (1, 10, 50 or max) sets how many levels to
 * preview. RefreshView reads config values at the player's level and at that level plus the step,
 * and writes them into the current and "+" text cells, the cost and the two progress bars.
 * UpgradeCallBack then applies the step. The step, the max flag and the band bounds are static, so
 * every instance shares them and they keep their values after the panel closes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITransportLvUpManager : MonoBehaviour
{

    [Header("UI")]
    [SerializeField]
    private Transform _TransformLvUp;//整个ui面板
    [SerializeField]
    [Header("UI")]
    private Transform _TransformBtnUpgrade;//升级按钮

    [SerializeField]
    [Header("Text")]
    private Text _textTitle;
    [SerializeField]
    [Header("Text")]
    private Text _textNext;//下一个
    [SerializeField]
    [Header("Text")]
    private Text _textDes;

    [SerializeField]
    [Header("Text")]
    private Text _textPnlName_1;//名称
    [SerializeField]
    [Header("Text")]
    private Text _textPnlName_2;//名称
    [SerializeField]
    [Header("Text")]
    private Text _textPnlName_3;//名称
    [SerializeField]
    [Header("Text")]
    private Text _textPnlName_4;//名称
    [SerializeField]
    [Header("Text")]
    private Text _textPnlName_5;//名称


    [SerializeField]
    [Header("Text")]
    private Text _textPnlCur_1;//数值
    [SerializeField]
    [Header("Text")]
    private Text _textPnlCur_2;//数值
    [SerializeField]
    [Header("Text")]
    private Text _textPnlCur_3;//数值
    [SerializeField]
    [Header("Text")]
    private Text _textPnlCur_4;//数值
    [SerializeField]
    [Header("Text")]
    private Text _textPnlCur_5;//数值

    [SerializeField]
    [Header("Text")]
    private Text _textPnlNext_1;//下一个
    [SerializeField]
    [Header("Text")]
    private Text _textPnlNext_2;//下一个
    [SerializeField]
    [Header("Text")]
    private Text _textPnlNext_3;//下一个
    [SerializeField]
    [Header("Text")]
    private Text _textPnlNext_4;//下一个
    [SerializeField]
    [Header("Text")]
    private Text _textPnlNext_5;//下一个

    [SerializeField]
    [Header("Text")]
    private Text _textBtnGold;

    [SerializeField]
    [Header("Text")]
    private Text _textBtnUplv;

    [SerializeField]
    [Header("Text")]
    private Text _textMaxDes;

    [SerializeField]
    [Header("Image")]
    private Image _ImageProgress;
    [SerializeField]
    [Header("Image")]
    private Image _ImageNextProgress;


    /// <summary>
    /// Number of levels that the preview and the upgrade add. It starts at 1 and changes only in
    /// the toggle callbacks or in RefreshView while max mode is on.
    /// </summary>
    private static int NextLv = 1;
    /// <summary>
    /// Upper bound of the progress band. RefreshView overwrites it from GetNextLeve before any use,
    /// so 25 only holds until the first refresh.
    /// </summary>
    private static int MaxLv = 25;
    /// <summary>
    /// Lower bound of the progress band, also set by RefreshView from the player's level.
    /// </summary>
    private static int SatisfyLeve = 1;
    /// <summary>
    /// True while the max toggle is selected. It makes RefreshView recompute NextLv on every
    /// refresh.
    /// </summary>
    private static bool bMax = false;
    private Button BtnUP;
    /// <summary>
    /// Cost of the previewed step. RefreshView writes it and UpgradeCallBack spends it, so the two
    /// must see the same NextLv.
    /// </summary>
    private BigNumber NeedGold;
    /// <summary>
    /// RefreshView uses BtnUP; cached in Awake because EnableHud refreshes in the frame it activates the panel, before Start.
    /// </summary>
    void Awake()
    {
        BtnUP = _TransformBtnUpgrade.GetComponent<Button>();
    }

    public void Toggle1ButtonCallBack()
    {
        // Choosing a fixed step clears max mode, so RefreshView keeps this value and does not
        // replace it.
        NextLv = 1;
        bMax = false;
        RefreshView();
    }

    public void Toggle10ButtonCallBack()
    {
        NextLv = 10;
        bMax = false;
        RefreshView();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }
    public void Toggle50ButtonCallBack()
    {
        NextLv = 50;
        bMax = false;
        RefreshView();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void ToggleMaxButtonCallBack()
    {
        // The max step comes from CalculateMaxLevel. bMax keeps it recomputed on later refreshes
        // rather than fixed at this value.
        NextLv = TransportLvConfigData.CalculateMaxLevel();
        bMax = true;
        RefreshView();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    ///冒险传送带升级按钮 只有展示  升级后刷新
    public void RefreshView()
    {

        //Init Start
        SatisfyLeve = TransportLvConfigData.GetSatisfyLeve(PlayerData.TransportLevel);//当前等级
        MaxLv = TransportLvConfigData.GetNextLeve(PlayerData.TransportLevel);//下一级


        string strNext = string.Format(ApplicationLanguage.Text_label_transport_title, PlayerData.TransportLevel.ToString());
        _textTitle.text = strNext;

        _textPnlName_1.text = ApplicationLanguage.Text_label_transport_up_1;
        _textPnlName_2.text = ApplicationLanguage.Text_label_transport_up_2;
        _textPnlName_3.text = ApplicationLanguage.Text_label_transport_up_3;
        _textPnlName_4.text = ApplicationLanguage.Text_label_transport_up_4;
        _textPnlName_5.text = ApplicationLanguage.Text_label_transport_up_5;

        _textNext.text = ApplicationLanguage.Text_label_next_level_up;

        string strDes = string.Format(ApplicationLanguage.Text_label_transport_des, MaxLv.ToString());
        _textDes.text = strDes;

        _textMaxDes.text = ApplicationLanguage.Text_label_maxlevel;


        if (bMax)
        {
            // In max mode the step is recomputed here. After an upgrade, the label, stats and cost
            // follow CalculateMaxLevel for the new level and cash, not the old step.
            NextLv = TransportLvConfigData.CalculateMaxLevel();
            _textBtnUplv.text = string.Format(ApplicationLanguage.Text_lvup_max_des, NextLv);
        }
        else
        {
            _textBtnUplv.text = ApplicationLanguage.Text_lvup_des;
        }

        BigNumber CMaxResource_1 = TransportLvConfigData.GetMaxResources(PlayerData.TransportLevel);
        BigNumber NMaxResource_1 = TransportLvConfigData.GetMaxResources(PlayerData.TransportLevel + NextLv);
        // SpendClampZero is applied to the target value with the current value. Its result is what
        // the "+" cell shows.
        NMaxResource_1.SpendClampZero(CMaxResource_1);

        _textPnlCur_1.text = string.Format(ApplicationLanguage.Text_label_per_minute, CMaxResource_1);
        _textPnlNext_1.text = "+" + string.Format(ApplicationLanguage.Text_label_per_minute, NMaxResource_1);

        int CMaxTransporterCount = TransportLvConfigData.GetTransporterCount(PlayerData.TransportLevel);//当前
        int NMaxTransporterCount = TransportLvConfigData.GetTransporterCount(PlayerData.TransportLevel + NextLv);//升级
        _textPnlCur_2.text = CMaxTransporterCount.ToString();
        // The count gain is a plain difference. With 3 transporters now and 5 at the target level,
        // the cells show "3" and "+2".
        _textPnlNext_2.text = "+" + (NMaxTransporterCount - CMaxTransporterCount).ToString();
        BigNumber CMaxTransportCapacity = TransportLvConfigData.GetTransportCapacity(PlayerData.TransportLevel);//当前
        BigNumber NMaxTransportCapacity = TransportLvConfigData.GetTransportCapacity(PlayerData.TransportLevel + NextLv);//升级
        NMaxTransportCapacity.SpendClampZero(CMaxTransportCapacity);
        _textPnlCur_3.text = CMaxTransportCapacity.ToString();
        _textPnlNext_3.text = "+" + NMaxTransportCapacity;
        // The mantissas are halved only after the capacity cells are written. The third row shows
        // the full capacity and the fourth row shows the halved per-second figure.
        CMaxTransportCapacity.Mantissa = CMaxTransportCapacity.Mantissa / 2;
        NMaxTransportCapacity.Mantissa = NMaxTransportCapacity.Mantissa / 2;
        _textPnlCur_4.text = string.Format(ApplicationLanguage.Text_label_per_second, CMaxTransportCapacity);
        _textPnlNext_4.text = "+" + string.Format(ApplicationLanguage.Text_label_per_second, NMaxTransportCapacity);

        float WalkSpeed = TransportLvConfigData.GetTransporterWalkSpeed(PlayerData.TransportLevel);//当前
        float NWalkSpeed = TransportLvConfigData.GetTransporterWalkSpeed(PlayerData.TransportLevel + NextLv);//升级
        _textPnlCur_5.text = string.Format(ApplicationLanguage.Text_label_minut_per_second, WalkSpeed.ToString());
        // The speed gain uses at most three decimals. A speed of 1.5 now and 1.75 at the target
        // shows "+0.25".
        _textPnlNext_5.text = "+" + string.Format(ApplicationLanguage.Text_label_minut_per_second, (NWalkSpeed - WalkSpeed).ToString("0.###"));


        NeedGold = TransportLvConfigData.GetLvUpToLevelCash(PlayerData.TransportLevel, PlayerData.TransportLevel + NextLv);
        _textBtnGold.text = NeedGold.ToString();
        // The button is enabled only when cash is at least the cost, as judged by
        // IsGreaterOrEqualApprox. This is the only gate before UpgradeCallBack.
        BtnUP.interactable = PlayerData.Cash.IsGreaterOrEqualApprox(NeedGold);
        //Init End

        float fP = (PlayerData.TransportLevel - SatisfyLeve) * 1f / (float)(MaxLv - SatisfyLeve);
        // Both bars use the band SatisfyLeve to MaxLv. With a band of 1 to 26, level 6 and a step
        // of 10, the current bar is (6-1)/25 = 0.2 and the next bar is (16-1)/25 = 0.6. Unity
        // clamps fillAmount to 0..1, so a step past MaxLv shows a full next bar.
        _ImageProgress.fillAmount = fP;
        fP = (PlayerData.TransportLevel + NextLv - SatisfyLeve) * 1f / (float)(MaxLv - SatisfyLeve);
        _ImageNextProgress.fillAmount = fP;
    }

    public void EnableHud()
    {
        // The panel reference may be unset. RefreshView still runs in that case.
        if (_TransformLvUp != null)
        {
            _TransformLvUp.gameObject.SetActive(true);
        }
        RefreshView();
    }
    public void DisableWorkLvUpView()
    {
        if (_TransformLvUp != null)
        {
            _TransformLvUp.gameObject.SetActive(false);
        }
    }
    public void BtnClose()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        // Closing calls DisableWorkLvUpView on the TransportLvUpManager singleton, not the method
        // of the same name on this component.
        Singleton<TransportLvUpManager>.Instance.DisableWorkLvUpView();
    }

    public void UpgradeCallBack()
    {
        {
            // The level rises before cash is spent. Both use the NextLv and NeedGold from the last
            // RefreshView, and no cash check is made here.
            PlayerData.TransportLevel += NextLv;
            PlayerData.SaveTransportLevel();

            PlayerData.Cash.SpendClampZero(NeedGold);
            PlayerData.SaveCash();
            EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);

            {
                // Offline idle cash is recomputed from WorkItemCostConfigData after the level
                // change, then saved and passed to UIGameManager.
                PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
                PlayerData.SaveIdleCash();
                Singleton<UIGameManager>.Instance.UpdateIdleCash();
            }

            // This refresh recomputes NeedGold and the button state for the new level before the
            // TransportLvUp event is sent.
            RefreshView();

            EventBus.Dispatch(this, GameEvents.GameEventType.TransportLvUp, null);

            // The event name carries the new level. Going from level 6 with a step of 10 logs
            // "TransportLv_16".
            Analytics.LogEventString(string.Format("TransportLv_{0}", PlayerData.TransportLevel), "1");//升级档位
        }
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }
}
