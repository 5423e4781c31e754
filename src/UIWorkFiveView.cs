/*
 * Shows one page of five work items for consecutive layers starting at _startLayer. Each item is
 * marked unlocked, buyable or locked by comparing its layer with PlayerData.WorkMaxLayer. Awake
 * builds all five item instances before subscribing to the unlock and cash events, so the handlers
 * always find a full list. SetStartLayer moves the page and redraws every item, while the event
 * handlers redraw only the items next to the max layer. A layer's list index is its layer minus
 * _startLayer, range-checked against ItemCount.
 */
using System.Collections.Generic;
using UnityEngine;


public class UIWorkFiveView : MonoBehaviour
{
    [SerializeField, Header("Prefab")]
    private UIWorkItemView _uiWorkItemView;
    [SerializeField, Header("Config")]
    private RectTransform _RectContentViewItem;
    [SerializeField, Header("Transform")]
    private Transform _TransformMask;
    [SerializeField, Header("Transform")]
    private Transform _TransformPnlBoxes;
    [SerializeField, Header("Transform")]
    private Transform _TransformSpine;
    /// <summary>
    /// Filled by CreateWorkItems in Awake; entry i shows layer _startLayer + i.
    /// </summary>
    private List<UIWorkItemView> _workItemViews;
    /// <summary>
    /// First layer on this page; stays 1 until SetStartLayer changes it.
    /// </summary>
    private int _startLayer = 1;
    /// <summary>
    /// The index is not range-checked, so it must lie between 0 and ItemCount - 1.
    /// </summary>
    public void RefreshWorkItemSimple(int index, int bgIndex)
    {
        _workItemViews[index].SetImgBg(bgIndex);
    }
    private void OnUpdateCash(object data)
    {
        UpdateWaitBuyWorkState();
    }
    public void RefreshWorkItem()
    {
        for (int i = 0; i < ItemCount; i++)
        {
            int layer = _startLayer + i;
            _workItemViews[i].SetLayer(layer);
            // Example with start 6 and max 7: items 0 and 1 (layers 6 and 7) are unlocked, item 2
            // (layer 8) is buyable if the mask is inactive, and items 3 and 4 are locked.
            if (layer <= PlayerData.WorkMaxLayer)
            {
                _workItemViews[i].SetLockState(false, false);
                _workItemViews[i].UpdateOnWorkItem();
                _workItemViews[i].setSpineVisible(true);
            }
            else if (layer == PlayerData.WorkMaxLayer + 1 && !_TransformMask.gameObject.activeSelf)
            {
                // Only the layer right after the max is offered for purchase, and only while the
                // mask object is inactive.
                _workItemViews[i].SetLockState(true, true);
                _workItemViews[i].UpdateBuyWorkItem();
                _workItemViews[i].setSpineVisible(false);
            }
            else
            {
                _workItemViews[i].SetLockState(true, false);
                _workItemViews[i].setSpineVisible(false);
            }
        }
    }
    private void OnUnlockWork(object data)
    {
        UnlockWorkItem();
    }
    public void OnDestroy()
    {
        // Pairs with RegisterEvents in Awake so the bus drops its handlers for this destroyed
        // object.
        UnregisterEvents();
    }
    private void Awake()
    {
        _workItemViews = new List<UIWorkItemView>();
        CreateWorkItems();
        RegisterEvents();
    }
    public UIWorkItemView GetWorkItemView(int index)
    {
        return _workItemViews[index];
    }
    private static readonly int ItemCount = 5;
    private void UnregisterEvents()
    {
        EventBus.RemoveListener(this, GameEvents.GameEventType.UnlockWork, OnUnlockWork);
        EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateCash, OnUpdateCash);
    }
    public void UnlockWorkItem()
    {
        // Three windows, each applied only if its layer is on this page: the previous max layer
        // gets the left-out button, the max layer becomes unlocked and the next layer becomes
        // buyable. Example with start 6 and max 8: index 1, index 2 and index 3.
        if (PlayerData.WorkMaxLayer - 1 >= _startLayer && PlayerData.WorkMaxLayer - 1 < _startLayer + ItemCount)
        {
            var index_left = PlayerData.WorkMaxLayer - 1 - _startLayer;
            _workItemViews[index_left].SetLeftOutButton(true);
        }
        if (PlayerData.WorkMaxLayer >= _startLayer && PlayerData.WorkMaxLayer < _startLayer + ItemCount)
        {
            var index_cur = PlayerData.WorkMaxLayer - _startLayer;
            _workItemViews[index_cur].SetLockState(false, false);
            _workItemViews[index_cur].UpdateOnWorkItem();
            _workItemViews[index_cur].setSpineVisible(true);
        }
        if (PlayerData.WorkMaxLayer + 1 >= _startLayer && PlayerData.WorkMaxLayer + 1 < _startLayer + ItemCount)
        {
            var index = PlayerData.WorkMaxLayer + 1 - _startLayer;
            _workItemViews[index].SetLockState(true, true);
            _workItemViews[index].UpdateBuyWorkItem();
            _workItemViews[index].setSpineVisible(false);
        }
    }
    public void SetStartLayer(int startLayer)
    {
        // All five items are redrawn afterwards, so nothing from the previous page remains.
        _startLayer = startLayer;
        if (_startLayer <= PlayerData.WorkMaxLayer)
        {
            SetMaskState(false);
        }
        else
        {
            SetMaskState(true);
        }
        RefreshWorkItem();
    }
    private void RegisterEvents()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.UnlockWork, OnUnlockWork);
        EventBus.AddListener(this, GameEvents.GameEventType.UpdateCash, OnUpdateCash);
    }
    public void UpdateWaitBuyWorkState()
    {
        // Same rule as RefreshWorkItem: no purchase offer while the mask is active.
        if (_TransformMask.gameObject.activeSelf)
        {
            return;
        }
        if (PlayerData.WorkMaxLayer + 1 >= _startLayer && PlayerData.WorkMaxLayer + 1 < _startLayer + ItemCount)
        {
            var index = PlayerData.WorkMaxLayer + 1 - _startLayer;
            _workItemViews[index].SetLockState(true, true);
            _workItemViews[index].UpdateBuyWorkItem();
            _workItemViews[index].setSpineVisible(false);
        }
    }
    public void RefreshUplvTip(int page)
    {
        for (int i = 0; i < ItemCount; i++)
        {
            // page * ItemCount + i is the item's zero-based layer. Example with page 1 and max 7:
            // values 5 and 6 pass and get tips, and 7 does not.
            if (page * ItemCount + i < PlayerData.WorkMaxLayer)
            {
                _workItemViews[i].setUplvTip();
            }
        }
    }
    private void CreateWorkItems()
    {
        for (int i = 0; i < ItemCount; i++)
        {
            var gb = Instantiate(_uiWorkItemView.gameObject, _RectContentViewItem);
            // Items are stacked 308 units apart from y = 616 down to y = -616, so item 0 is at the
            // top.
            gb.transform.localPosition = new Vector3(0f, 308 * (2 - i), 0);
            _workItemViews.Add(gb.GetComponent<UIWorkItemView>());
        }
    }
    private void SetMaskState(bool isLocked)
    {
        _TransformMask.gameObject.SetActive(false);
        _TransformPnlBoxes.gameObject.SetActive(false);
    }
}
