/*
 * Runs the level-up panel for one work item layer. Init builds one cell per required material plus
 * two reusable cells for product and profits. RefreshView reloads the stored level and the
 * productivity milestones, then reapplies the saved step toggle. Each toggle sets a target level
 * and calls refreshNumber, which updates the cost, the cells, the progress bars and the upgrade
 * button. EnableHud must run Init before RefreshView, because refreshNumber uses the product and
 * profits cells that Init assigns. The panel must also be active first, or the toggle handlers
 * return early.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIWorkItemLvUpManager : MonoBehaviour
{
    #region Variable

    [SerializeField]
    [Header("UI")]
    private Transform _TransformWorkLvUp;

    [Header("Transform")]
    [SerializeField]
    private Transform _TransformWorkLvUpCell;

    [SerializeField]
    [Header("Transform")]
    private Transform _TransformBgCenter;

    [SerializeField]
    [Header("Transform")]
    private Button _BtnCostUpgrade;

    [SerializeField]
    [Header("Transform")]
    private List<Toggle> _BtnToggleList;

    [SerializeField]
    private Text _LabTitle;

    [SerializeField]
    private Text _LabDes1;

    [SerializeField]
    private Text _LabDes2;

    [SerializeField]
    private Text _LabNeed;

    [SerializeField]
    private Text _LabProduct;

    [SerializeField]
    private Text _LabCashCost;

    [SerializeField]
    private Text _LabBtnUpgrade;

    [SerializeField]
    private Text _textMaxDes;

    [SerializeField]
    [Header("Lv Process")]
    private Image _ImageProcessLv;

    [SerializeField]
    [Header("Lv Process")]
    private Image _CurImageProcessLv;

    /// <summary>
    /// Selects whose level, item id and saved toggle are used; SetCurLayer sets it and is expected
    /// before EnableHud.
    /// </summary>
    private int _WorkItemLayer = 1;
    /// <summary>
    /// Level currently stored for the layer; only RefreshView reloads it, so it stays the
    /// pre-upgrade level until then.
    /// </summary>
    private int _CurLv = 1;
    /// <summary>
    /// Saved step choice: 1 is +1, 2 is +10, 3 is +50, 4 is as many levels as cash allows; any
    /// other value acts as 1.
    /// </summary>
    private int _ToggleSelectStamp = 1;
    /// <summary>
    /// Target level picked by the toggles; every toggle path leaves it at least _CurLv + 1.
    /// </summary>
    private int _Lv = 1;

    public Sprite IconProfits;

    private List<WorkLvUpCell> m_CellList = new List<WorkLvUpCell>();

    /// <summary>
    /// Replaced in Init by the item id stored for the layer.
    /// </summary>
    private int _DropItemId = 10000;

    WorkLvUpCell _MaterialProduct;
    WorkLvUpCell _MaterialProfits;
    /// <summary>
    /// Milestone levels bracketing _CurLv; they are the 0 and 1 ends of both progress bars.
    /// </summary>
    int _EndProcessLv;
    int _BeginProcessLv;

    /// <summary>
    /// Created once on first Init and reused on later opens; they are not in m_CellList, so
    /// ClearCellList leaves them alone.
    /// </summary>
    Transform _TransformMaterialProduct;
    Transform _TransformMaterialProfits;
    #endregion Variable

    #region Method

    public void BtnClose()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);

        Singleton<WorkItemLvUpManager>.Instance.DisableWorkLvUpView();

    }

    public void refreshNumber()
    {

        // Total cash to go from _CurLv straight to _Lv, not just one level.
        var buyNumberConst = WorkItemCostConfigData.GetUpgradeToCostCash(_WorkItemLayer, _CurLv, _Lv);
        _LabCashCost.text = buyNumberConst.ToString();

        foreach (var cell in m_CellList)
        {
            cell.SetlevelSelect(_Lv);
            cell.refreshCellData();
        }

        _MaterialProduct.SetlevelSelect(_Lv);
        _MaterialProduct.refreshProductCellData();

        _MaterialProfits.SetlevelSelect(_Lv);
        _MaterialProfits.refreshProfitsData();

        if (_ImageProcessLv != null)
        {
            // Target bar, e.g. begin 10, end 25, _Lv 16 gives 6 / 15 = 0.4; the 1.0f keeps the
            // division from truncating to 0.
            _ImageProcessLv.fillAmount = (_Lv - _BeginProcessLv) * 1.0f / (_EndProcessLv - _BeginProcessLv);
        }

        if (_CurImageProcessLv != null)
        {
            // Same scale for the owned level, so the gap between the two bars shows the levels
            // being bought.
            _CurImageProcessLv.fillAmount = (_CurLv - _BeginProcessLv) * 1.0f / (_EndProcessLv - _BeginProcessLv);
        }


        // Approximate comparison against the whole multi-level cost decides whether the button can
        // be pressed.
        if (PlayerData.Cash.IsGreaterOrEqualApprox(buyNumberConst))
        {
            _BtnCostUpgrade.interactable = true;
        }
        else
        {
            _BtnCostUpgrade.interactable = false;
        }

    }

    public void BtnUpgrade()
    {
        // The new level is saved before the UpdateWorkLv event is sent.
        PlayerData.SaveWorkItemLevel(_Lv, _WorkItemLayer);
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateWorkLv, _WorkItemLayer);
        PlayerData.IdleCash = WorkItemCostConfigData.GetMinutOffline();
        PlayerData.SaveIdleCash();
        Singleton<UIGameManager>.Instance.UpdateIdleCash();
        // _CurLv still holds the old level here, because RefreshView has not run yet, so this is
        // the price of the exact jump just saved.
        BigNumber costUseCash = WorkItemCostConfigData.GetUpgradeToCostCash(_WorkItemLayer, _CurLv, _Lv);
        PlayerData.Cash.SpendClampZero(costUseCash);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);

        if (TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench) == false)
        {
            TutorialGuide.CompleteStep(this, TutorialSteps.TutorialStep.UpgradeWorkbench, false);
        }
        // RefreshView reloads _CurLv as the new level and reapplies the toggle, which recomputes
        // _Lv from it; refreshNumber then redraws the cost and bars.
        RefreshView();
        refreshNumber();

        // _CurLv is already the new level here, so the event name carries the level reached.
        Analytics.LogEventWithParameter($"WorkItemLv_{_WorkItemLayer}_{_CurLv}", "1");

        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
    }

    public void SetCurLayer(int iLayer)
    {
        _WorkItemLayer = iLayer;
    }

    
    public void DisableWorkLvUpView()
    {
        if(_TransformWorkLvUp != null)
        {
            _TransformWorkLvUp.gameObject.SetActive(false);
        }
    }

    ///UIWorkItemLvUpManager_RefreshView_1
    public void RefreshView()
    {
        _CurLv = PlayerData.GetWorkItemLevel(_WorkItemLayer);
        _LabTitle.text = string.Format(ApplicationLanguage.Text_label_title_level_up, _CurLv.ToString());
        _LabDes1.text = ApplicationLanguage.Text_label_next_level_up;
        _EndProcessLv = ModifiedMulConfigData.GetNextProductivityUp(_CurLv);
        _BeginProcessLv = ModifiedMulConfigData.GetLastProductivityUp(_CurLv);
        _LabDes2.text = string.Format(ApplicationLanguage.Text_label_lv_productivity_up, _EndProcessLv.ToString());
        _LabNeed.text = ApplicationLanguage.Text_label_need_material;
        _LabProduct.text = ApplicationLanguage.Text_label_product;
        _textMaxDes.text = ApplicationLanguage.Text_label_maxlevel;

        // Reapplies the step choice saved for this factory and layer; the loop below turns on only
        // the toggle at index stamp - 1.
        _ToggleSelectStamp = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, _WorkItemLayer);
        for (int i = 0; i < _BtnToggleList.Count; i++)
        {
            if (_ToggleSelectStamp == i + 1)
            {
                _BtnToggleList[i].isOn = true;
            }
            else
            {
                _BtnToggleList[i].isOn = false;
            }
        }

        var stamp = _ToggleSelectStamp;
        // Calling the matching handler recomputes _Lv from the freshly loaded _CurLv.
        switch (stamp)
        {           
            case 1:
                BtnToggle1();
                break;
            case 2:
                BtnToggle10();
                break;
            case 3:
                BtnToggle50();
                break;
            case 4:
                BtnToggleMost();
                break;
            default:
                BtnToggle1();
                break;
        }

    }

    ///UIWorkItemLvUpManager_Show
    public void EnableHud()
    {
        if (_TransformWorkLvUp != null)
        {
            _TransformWorkLvUp.gameObject.SetActive(true);
        }

        // Order matters: Init creates the cells, RefreshView sets the levels and target, then
        // refreshNumber fills in the values.
        Init();
        RefreshView();
        refreshNumber();
        if (TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.UpgradeWorkbench) == false)
        {

            TutorialGuide.ShowStep(this, TutorialSteps.TutorialStep.UpgradeWorkbench, _LabBtnUpgrade.transform.parent, 2); //ui check

        }
    }

    public void Init()
    {
        _DropItemId = PlayerData.GetWorkItemId(_WorkItemLayer);
        _ToggleSelectStamp = PlayerData.GetLvTimeChange(PlayerData.LastLoginFactoryId, _WorkItemLayer);
        // The material cells are laid out downward from the "need" label, using its y and height.
        var currentY = _LabNeed.transform.localPosition.y;
        var height = _LabNeed.rectTransform.sizeDelta.y;
        float itemHeight = 74;
        float itemSpace = 6;
        ClearCellList();
        
        // Each entry's X is used as a material item id; one cell is made per entry.
        var itemList = ItemConfigData.GetExpendItemIdList(_DropItemId);

        for (int i = 0; i < itemList.Count; i++)
        {
            var objectCell = Instantiate(_TransformWorkLvUpCell, _TransformBgCenter);
            var item = objectCell.GetComponent<WorkLvUpCell>();
            item.SetItemID(itemList[i].X);
            item.SetLayer(_WorkItemLayer);
            // Rows are 74 high with 6 between. For example, with label y 0 and height 30, row 0
            // sits at 0 - 15 - 6 - 37 = -58 and row 1 at -138.
            objectCell.transform.localPosition = new Vector3(0, currentY - height / 2 - itemSpace - itemHeight / 2 - (itemHeight + itemSpace) * i, 0f);
            m_CellList.Add(item);
        }

        //固定的材料容器
        _LabProduct.transform.localPosition = new Vector3(_LabProduct.transform.localPosition.x, currentY - itemList.Count * (itemHeight + itemSpace) - height - itemSpace, 0f);
 
        // Unity's object bool check makes this cell only on the first open; later opens reuse it.
        if (!_TransformMaterialProduct)
        {
            _TransformMaterialProduct = Instantiate(_TransformWorkLvUpCell, _TransformBgCenter);
        }

        //dropobject
  
        _MaterialProduct = _TransformMaterialProduct.GetComponent<WorkLvUpCell>();
        _MaterialProduct.SetItemID(_DropItemId); //WorkItemCell_ChangeModelFindItem
        _MaterialProduct.SetLayer(_WorkItemLayer); //WorkItemCell_ChangeModelFindLayer

        // Product cell sits one half row plus the gap below the product label, which was moved to
        // just after the last material row.
        _TransformMaterialProduct.transform.localPosition = new Vector3(0, _LabProduct.transform.localPosition.y - itemHeight / 2 - height / 2 - itemSpace, 0f);

        if (!_TransformMaterialProfits)
        {
            _TransformMaterialProfits = Instantiate(_TransformWorkLvUpCell, _TransformBgCenter);
        }
        //fixed information
        _MaterialProfits = _TransformMaterialProfits.GetComponent<WorkLvUpCell>();
        _MaterialProfits.SetItemID(_DropItemId);
        _MaterialProfits.SetLayer(_WorkItemLayer);
        // Profits cell sits one full row (74 + 6 = 80) under the product cell. It shares the item
        // id but uses a different refresh call and icon.
        _TransformMaterialProfits.transform.localPosition = new Vector3(0, _TransformMaterialProduct.transform.localPosition.y - itemHeight - itemSpace, 0f);
        _MaterialProfits.SetIcon(IconProfits);

    }

    /// <summary>
    /// Removes only the per-material cells built by Init, so rebuilding for another layer does not
    /// stack old rows.
    /// </summary>
    public void ClearCellList()
    {
        for (int i = 0; i < m_CellList.Count; i++)
        {
            Destroy(m_CellList[i].gameObject);
        }
        m_CellList.Clear();
    }

    public void BtnToggle1()
    {
        // Ignored while the panel is hidden, so RefreshView can only pick a step after EnableHud
        // shows it.
        if (_TransformWorkLvUp.gameObject.activeSelf == false) return;
        _Lv = _CurLv + 1;

        refreshNumber();
        // Stores the choice per factory and layer, so the next RefreshView restores it.
        PlayerData.SaveLvTimeChange(PlayerData.LastLoginFactoryId, _WorkItemLayer, 1); //ui check
        _LabBtnUpgrade.text = ApplicationLanguage.Text_lvup_des;
    }

    public void BtnToggle10()
    {
        if (_TransformWorkLvUp.gameObject.activeSelf == false) return;
        _Lv = _CurLv + 10;

        refreshNumber();
        PlayerData.SaveLvTimeChange(PlayerData.LastLoginFactoryId, _WorkItemLayer, 2); //ui check
        _LabBtnUpgrade.text = ApplicationLanguage.Text_lvup_des;
    }

    public void BtnToggle50()
    {
        if (_TransformWorkLvUp.gameObject.activeSelf == false) return;
        _Lv = _CurLv + 50;

        refreshNumber();
        PlayerData.SaveLvTimeChange(PlayerData.LastLoginFactoryId, _WorkItemLayer, 3); //ui check
        _LabBtnUpgrade.text = ApplicationLanguage.Text_lvup_des;
    }

    public void BtnToggleMost()
    {
        if (_TransformWorkLvUp.gameObject.activeSelf == false) return;
        var expend = PlayerData.Cash;
        // Cost of the next single level only; if even that is unaffordable, the target falls back
        // to +1 and the button shows as disabled.
        var upgradeCost = WorkItemCostConfigData.GetUpgradeCostCash(_WorkItemLayer, _CurLv);
        if (expend.IsGreaterOrEqualApprox(upgradeCost) == true)
        {
            int i = 0;
            int j = _CurLv + 1;

            // Raises j until the cumulative cost from _CurLv to j is no longer affordable. For
            // example, from level 5 with cash for 5→7 but not 5→8, j stops at 8 and _Lv becomes 7.
            while (expend.IsGreaterOrEqualApprox(upgradeCost) == true)
            {
                i++;
                j = j + 1;
                upgradeCost = WorkItemCostConfigData.GetUpgradeToCostCash(_WorkItemLayer, _CurLv, j);
            }

            _Lv = j - 1;
        }
        else
        {
            _Lv = _CurLv + 1;
        }

        refreshNumber();
        PlayerData.SaveLvTimeChange(PlayerData.LastLoginFactoryId, _WorkItemLayer, 4); //ui check
        // The label shows how many levels the "most" choice buys.
        _LabBtnUpgrade.text = string.Format(ApplicationLanguage.Text_lvup_max_des, _Lv - _CurLv);
    }

    #endregion Method
}
