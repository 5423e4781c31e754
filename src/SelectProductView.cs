/*
 * Shows the unlock state of one selected item and sells its unlock for either currency. Awake
 * builds a fixed list of four row views once and subscribes to BuyProcessItem events, and
 * OnDestroy unsubscribes. RefreshView chooses the item. UpdateView then shows either the unlocked
 * panel, which fills the rows from the item's process materials, or the locked panel with icons
 * and prices. The buy handlers write the unlock flag to PlayerData and redraw the view. The BtnBuy
 * handlers also spend currency, save it and dispatch update events.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectProductView : MonoBehaviour
{
    [SerializeField]
    [Header("Transform")]
    Transform _TransformProItem;
    [SerializeField]
    [Header("Transform")]
    Transform _TransformProParent;
    [SerializeField]
    [Header("Transform")]
    Transform _TransformPnlUnlock;
    [SerializeField]
    [Header("Transform")]
    Transform _TransformPnlLock;
    [SerializeField]
    [Header("Transform")]
    Transform _TransformBtnMoney;
    [SerializeField]
    [Header("Transform")]
    Transform _TransformBtnGold;

    [SerializeField]
    [Header("Image")]
    Image _ImageSourceItem_1;
    [SerializeField]
    [Header("Image")]
    Image _ImageSourceItem_2;
    [SerializeField]
    [Header("Image")]
    Image _ImageLockSourceItem;
    [SerializeField]
    [Header("Image")]
    Image _ImageLockProItem_1;
    [SerializeField]
    [Header("Image")]
    Image _ImageLockProItem_2;
    [SerializeField]
    [Header("Image")]
    Image _ImageLockProItem_3;
    [SerializeField]
    [Header("Image")]
    Image _ImageLockProItem_4;
    [SerializeField]
    [Header("Image")]
    Image _ImageBtnGold;
    [SerializeField]
    [Header("Image")]
    Image _ImageBtnMoney;
    [SerializeField]
    [Header("Text")]
    Text _TextSourceName;
    [SerializeField]
    [Header("Text")]
    Text _TextLockSourceName;
    [SerializeField]
    [Header("Text")]
    Text _TextLockProName;
    [SerializeField]
    [Header("Text")]
    Text _TextBtnMoney;
    [SerializeField]
    [Header("Text")]
    Text _TextBtnMoneyCount;
    [SerializeField]
    [Header("Text")]
    Text _TextBtnGold;
    [SerializeField]
    [Header("Text")]
    Text _TextBtnGoldCount;

    /// <summary>
    /// Row views created in GenerateItemCraft. UpdateView indexes them in the same order as the
    /// item's process material list.
    /// </summary>
    private List<SelectProductItem> mListSelect = new List<SelectProductItem>();
    private bool mIsGenerated;
    /// <summary>
    /// The item every handler acts on. It stays 0 until RefreshView sets it.
    /// </summary>
    private int mCurrentActiveItemId;
    /// <summary>
    /// Fixes how many rows are created, so the unlocked branch expects at most four materials.
    /// </summary>
    const int maxProcessingItem = 4;

    private void Awake()
    {
        // Rows are built before the event is registered, so a BuyProcessItem refresh always finds
        // the list filled.
        GenerateItemCraft();

        RegisterEvents();
    }

    void RegisterEvents()
    {
        EventBus.AddObserver(this, GameEvents.GameEventType.BuyProcessItem, OnBuyProcessItem);
    }

    public void BtnBuySuperCash()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);

        BigNumber buyValue = UnlockItemConfigData.GetNeedSuperCash(mCurrentActiveItemId);
        // If the super cash is short, the shop opens and the method returns before anything is
        // unlocked or spent.
        if (buyValue.IsGreaterThanSimple(PlayerData.SuperCash))
        {
            Singleton<UIGameManager>.Instance.OpenDiamondsShop();
            return;
        }
        // The unlock flag is set before the redraw, so UpdateView takes the unlocked branch.
        PlayerData.SetUnlockItem(mCurrentActiveItemId, 1);
        UpdateView();

        // The spend clamps at zero, so the balance never goes negative. It is saved before the
        // update events are sent.
        PlayerData.SuperCash.SpendClampZero(buyValue);
        PlayerData.SaveSuperCash();

        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateSuperCash, null);
        EventBus.Dispatch(this, GameEvents.GameEventType.UnlockMaterial, null);
    }

    public void BtnBuyCash()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);

        // This method does no balance check of its own. UpdateView disables the gold button when
        // Cash is below GetNeedCash or the condition item is still locked.
        PlayerData.SetUnlockItem(mCurrentActiveItemId, 1);
        UpdateView();

        BigNumber buyValue = UnlockItemConfigData.GetNeedCash(mCurrentActiveItemId);
        PlayerData.Cash.SpendClampZero(buyValue);

        PlayerData.SaveCash();
        EventBus.Dispatch(this, GameEvents.GameEventType.UpdateCash, null);
        EventBus.Dispatch(this, GameEvents.GameEventType.UnlockMaterial, null);
    }

    /// <summary>
    /// Unlocks and redraws without spending or saving any currency.
    /// </summary>
    public void BuyRawMaterialCallBack()
    {
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);

        PlayerData.SetUnlockItem(mCurrentActiveItemId, 1);
        UpdateView();
    }

    public void OnDestroy()
    {
        UnRegisterEvents();
    }

    void UnRegisterEvents()
    {
        EventBus.RemoveObserver(this, GameEvents.GameEventType.BuyProcessItem, OnBuyProcessItem);
    }

    /// <summary>
    /// The event payload is cast straight to int, so publishers must send the item id as an int.
    /// </summary>
    void OnBuyProcessItem(object param)
    {
        OnRefreshView((int)param);
    }

    public void OnRefreshView(int id)
    {
        // Events for other items are ignored, so only the item on screen is redrawn.
        if (id != mCurrentActiveItemId)
            return;

        UpdateView();
    }

    public void RefreshView(int itemId)
    {
        mCurrentActiveItemId = itemId;
        UpdateView();
    }

    void GenerateItemCraft()
    {
        // Guards against creating a second set of rows if this is called again.
        if (mIsGenerated)
            return;

        for (int i = 0; i < maxProcessingItem; i++)
        {
            Transform pro_item = Instantiate(_TransformProItem, _TransformProParent);
            // Rows are stacked 115 units apart from the top. For i = 0, 1, 2 and 3, y is 173.8,
            // 58.8, -56.2 and -171.2.
            var temp = new Vector3(0, 173.8f - 115 * i, 0);
            pro_item.localPosition = temp;
            mListSelect.Add(pro_item.GetComponent<SelectProductItem>());
        }

        mIsGenerated = true;
    }

    public void UpdateView()
    {
        _ImageSourceItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(mCurrentActiveItemId);
        _ImageSourceItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(mCurrentActiveItemId);
        _TextSourceName.text = ItemNameConfigData.GetItemNameByID(mCurrentActiveItemId);

        var rawItem = UnlockItemConfigData.GetProcessMaterialList(mCurrentActiveItemId);
        // An unlock flag of exactly 1 means unlocked. Any other stored value shows the locked
        // panel.
        var isActiveItem = PlayerData.GetUnlockItem(mCurrentActiveItemId) == 1;
        if (isActiveItem)
        {
            _TransformPnlUnlock.gameObject.SetActive(true);
            _TransformPnlLock.gameObject.SetActive(false);
            // Only as many rows as there are materials are refreshed. Any extra rows keep their
            // previous contents.
            for (int i = 0; i < rawItem.Count; i++)
            {
                mListSelect[i].RefreshView(rawItem[i]);
            }
        }
        else
        {
            _TransformPnlUnlock.gameObject.SetActive(false);
            _TransformPnlLock.gameObject.SetActive(true);
            _ImageLockSourceItem.sprite = Singleton<MainGameManager>.Instance.GetIcon(mCurrentActiveItemId);
            // The locked panel reads material indexes 0 to 3, so it expects at least four process
            // materials.
            _ImageLockProItem_1.sprite = Singleton<MainGameManager>.Instance.GetIcon(rawItem[0].ItemId);
            _ImageLockProItem_2.sprite = Singleton<MainGameManager>.Instance.GetIcon(rawItem[1].ItemId);
            _ImageLockProItem_3.sprite = Singleton<MainGameManager>.Instance.GetIcon(rawItem[2].ItemId);
            _ImageLockProItem_4.sprite = Singleton<MainGameManager>.Instance.GetIcon(rawItem[3].ItemId);
            _TextLockSourceName.text = ItemNameConfigData.GetItemNameByID(mCurrentActiveItemId);
            _TextLockProName.text = ApplicationLanguage.Text_label_unlock;

            _TextBtnGold.text = ApplicationLanguage.Text_label_buy;
            // The gold button shows and checks the GetNeedCash price against PlayerData.Cash.
            BigNumber buyValue = UnlockItemConfigData.GetNeedCash(mCurrentActiveItemId);
            _TextBtnGoldCount.text = buyValue.ToString();
            // kiểm tra đủ vật liệu, tiền
            _TransformBtnGold.GetComponent<Button>().interactable = PlayerData.Cash.IsGreaterOrEqualApprox(buyValue);

            UnlockItemData item = UnlockItemConfigData.GetItemDataXmlDataById(mCurrentActiveItemId);
            // The super cash button appears only when the item's UnlockConditionId item is
            // unlocked. Otherwise both purchase paths are blocked.
            if (PlayerData.GetUnlockItem(item.UnlockConditionId) == 1)
            {
                _TransformBtnMoney.gameObject.SetActive(true);

                _TextBtnMoney.text = ApplicationLanguage.Text_label_buy;
                BigNumber buyValue2 = UnlockItemConfigData.GetNeedSuperCash(mCurrentActiveItemId);
                _TextBtnMoneyCount.text = ((int)buyValue2.Mantissa).ToString();
                _TextBtnMoneyCount.text = buyValue2.ToString();
            }
            else
            {
                // This overrides the affordability result set above, so having enough cash alone
                // never enables the gold button.
                _TransformBtnGold.GetComponent<Button>().interactable = false;

                _TransformBtnMoney.gameObject.SetActive(false);
            }
        }
    }
}
