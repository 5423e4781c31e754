/*
 * Displays one unlockable item as a UI cell with a name, icon, lock and check marks, and two buy
 * buttons, one paying in cash and one in super cash. SetItemData must set the item id before
 * initData runs. initData fills the fixed labels and then calls refreshCellData, which reads the
 * costs and the player's unlock flag. Each buy handler marks the item unlocked, deducts the cost,
 * saves the balance and dispatches update and unlock events.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockItemCell : MonoBehaviour
{
    [SerializeField]
    private Image _ImgItem;
    [SerializeField]
    private Image _ImgLock;
    [SerializeField]
    private Image _ImgCheck;
    [SerializeField]
    private Button _BtnBuyCash;
    [SerializeField]
    private Button _BtnBuySuperCash;
    [SerializeField]
    private Text _LabName;
    [SerializeField]
    private Text _LabCash;
    [SerializeField]
    private Text _LabCashCount;
    [SerializeField]
    private Text _LabSuperCash;
    [SerializeField]
    private Text _LabSuperCashCount;
    private int _ItemId;
    private BigNumber _NeedCash;
    private BigNumber _PlayerCash;
    private BigNumber _NeedSuperCash;
    private BigNumber _PlayerSuperCash;
    public void initData()
    {
        _ImgItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(_ItemId);
        _LabName.text = ItemNameConfigData.GetItemNameByID(_ItemId);
        _LabCash.text = ApplicationLanguage.Text_label_buy;
        _LabSuperCash.text = ApplicationLanguage.Text_label_buy;
        refreshCellData();
    }
    public void SetItemData(int itemId)
    {
        _ItemId = itemId;
    }
    public void refreshCellData()
    {
        _NeedCash = UnlockItemConfigData.GetNeedCash(_ItemId);
        _LabCashCount.text = _NeedCash.ToString();
        _NeedSuperCash = UnlockItemConfigData.GetNeedSuperCash(_ItemId);
        _LabSuperCashCount.text = _NeedSuperCash.ToString();
        // A nonzero unlock flag means the item is owned, so only the check mark shows and both buy
        // buttons are hidden.
        if (PlayerData.GetUnlockItem(_ItemId) == 0 ? false : true)
        {
            _ImgCheck.gameObject.SetActive(true);
            _ImgLock.gameObject.SetActive(false);
            _BtnBuyCash.gameObject.SetActive(false);
            _BtnBuySuperCash.gameObject.SetActive(false);
        }
        else
        {
            _ImgCheck.gameObject.SetActive(false);
            _ImgLock.gameObject.SetActive(true);
            _BtnBuyCash.gameObject.SetActive(true);
            _BtnBuySuperCash.gameObject.SetActive(true);
            _PlayerCash = PlayerData.Cash;
            _PlayerSuperCash = PlayerData.SuperCash;
            // Only the cash button is gated on the balance here; the super cash button stays
            // clickable, and BtnBuySuperCash checks the balance itself.
            if (_PlayerCash.IsGreaterOrEqualApprox(_NeedCash))
            {
                _BtnBuyCash.interactable = true;
            }
            else
            {
                _BtnBuyCash.interactable = false;
            }
        }
        // This runs whether or not the item is unlocked, so a super cash cost of about 10000 or
        // more hides that button even on a locked item.
        if (_NeedSuperCash.IsGreaterOrEqualApprox(new BigNumber(10000L)))
        {
            _BtnBuySuperCash.gameObject.SetActive(false);
        }
        else
        {
            // Each step folds the exponent into the mantissa by multiplying by 1000, so mantissa
            // 2.5 with exponent 1 becomes 2500 with exponent 0 and the label reads "2500". The int
            // cast drops any fraction.
            while (_NeedSuperCash.Exponent > 0)
            {
                _NeedSuperCash.Mantissa = _NeedSuperCash.Mantissa * 1000d;
                _NeedSuperCash.Exponent--;
            }
            _LabSuperCashCount.text = ((int)_NeedSuperCash.Mantissa).ToString();
        }
    }
    public void BtnBuyCash()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        PlayerData.SetUnlockItem(_ItemId, 1);
        // The cost is reloaded from config rather than taken from the field. The affordability
        // check lives in the button's interactable state, which refreshCellData sets.
        _NeedCash = UnlockItemConfigData.GetNeedCash(_ItemId);
        PlayerData.Cash.SpendClampZero(_NeedCash);
        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
        EventBus.Dispatch(this, GameEvents.GameEventType.UnlockMaterial, null);
    }
    public void BtnBuySuperCash()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        _NeedSuperCash = UnlockItemConfigData.GetNeedSuperCash(_ItemId);
        // When the cost exceeds the balance, the diamonds shop opens and the item stays locked.
        if (_NeedSuperCash.IsGreaterThanSimple(PlayerData.SuperCash))
        {
            Singleton<UIGameManager>.Instance.OpenDiamondsShop();
            return;
        }
        else
        {
            PlayerData.SetUnlockItem(_ItemId, 1);
            PlayerData.SuperCash.SpendClampZero(_NeedSuperCash);
            PlayerData.SaveSuperCash();
            EventBus.Dispatch(this, GameEvents.GameEventType.UpdateSuperCash, null);
            EventBus.Dispatch(this, GameEvents.GameEventType.UnlockMaterial, null);
        }
    }
}
