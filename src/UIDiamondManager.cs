using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shop panel DiamondManager drives. It has two parts: the cash part (diamond packs, the free
/// diamond ad and the free cash every four hours) and the gold part (gold packs paid with
/// diamonds). It owns the DiamondItemView tiles of both; the free-cash tile is also set apart so
/// the countdown can lock it.
/// </summary>
public class UIDiamondManager : MonoBehaviour
{
    [SerializeField] [Header("UI")] private Transform _TransformHud;
    [SerializeField] private Transform _TransformCashPart;
    [SerializeField] private Transform _TransformGoldPart;
    [SerializeField] private Transform _TransformTimeFreeCash;
    [SerializeField] private Text _TextTimeFreeCash;

    [SerializeField] [Header("Items")] private DiamondItemView[] _DiamondItemViews;
    [SerializeField] private DiamondItemView _FreeCashItemView;

    [SerializeField] [Header("Language")] private Text _LabelTitle;
    [SerializeField] private Text _LabelNextFree;
    [SerializeField] private Text _LabelFreeCashDesc;

    private bool _IsGoldPart;

    public void Init()
    {
        InitItems();
        RefreshLanguage();
    }

    /// <summary>
    /// Each tile reads its pack again; a gold pack's cash value follows the current work
    /// efficiency, so this runs on every open.
    /// </summary>
    private void InitItems()
    {
        for (int i = 0; i < _DiamondItemViews.Length; i++)
        {
            _DiamondItemViews[i].Init();
        }
    }

    public void RefreshLanguage()
    {
        _LabelTitle.text = _IsGoldPart ? ApplicationLanguage.Text_title_get_gold : ApplicationLanguage.Text_label_diamond_shop;
        _LabelNextFree.text = ApplicationLanguage.Text_label_next_free;
        _LabelFreeCashDesc.text = ApplicationLanguage.Text_label_free_cash_desc;
    }

    public void EnableHud()
    {
        _TransformHud.gameObject.SetActive(true);
        InitItems();
        RefreshLanguage();
    }

    public void DisableHud()
    {
        _TransformHud.gameObject.SetActive(false);
    }

    public void ShowCashPart()
    {
        _IsGoldPart = false;
        _TransformCashPart.gameObject.SetActive(true);
        _TransformGoldPart.gameObject.SetActive(false);
    }

    public void ShowGoldPart()
    {
        _IsGoldPart = true;
        _TransformCashPart.gameObject.SetActive(false);
        _TransformGoldPart.gameObject.SetActive(true);
    }

    /// <summary>
    /// While the four hours run, the free-cash tile is locked (its ad gives the cash instead) and
    /// shows the time left; once they are over it is free to claim.
    /// </summary>
    public void UpdateTime(bool isCounting, string timeText)
    {
        _FreeCashItemView.SetStateUnLock(!isCounting);
        _TransformTimeFreeCash.gameObject.SetActive(isCounting);
        _TextTimeFreeCash.text = timeText;
    }
}
