/*
 * Drives a shop screen with two vertically scrolling lists, one of item nodes and one of
 * equipment, each drawn by a pool of five recycled row views. Init must run first: it measures
 * both tabs, builds the pools, fills them from the group data and selects the item tab, and
 * Start's discount refresh already iterates the item pool. While the screen is enabled, Update
 * turns mouse press, drag and release into vertical touch positions, and LateUpdate applies the
 * drag to the list of the active tab. When a row leaves the visible band, UpdateItem or
 * UpdateOther refills it with the next or previous data entry and moves it to the opposite end.
 * Item prices depend on the player's unlocked level and on a discount percentage that is refreshed
 * from an event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIShopManager : MonoBehaviour
{
    [Header("Camera")]
    [SerializeField] private Camera _MainCamera;

    [SerializeField, Header("UI")] private Transform _TransformShop;
    [SerializeField, Header("Config")] private RectTransform _RectContentViewItem;
    [SerializeField, Header("Config")] private RectTransform _RectContentViewOther;
    /// <summary>
    /// Height of one row in content units; it also widens the visible band in InitData and sets the
    /// row spacing.
    /// </summary>
    [SerializeField] private float _Height;
    /// <summary>
    /// Vertical gap between rows, so row i is centred at -(i * (_Height + _Distance) + _Height /
    /// 2).
    /// </summary>
    [SerializeField] private float _Distance;

    [SerializeField, Header("Prefab")] private UIItemView _UiItemView;
    [SerializeField] private UIOtherView _UiOtherView;

    [SerializeField, Header("Tabs")] private RectTransform _TransformTabOther;
    [SerializeField, Header("Tabs")] private RectTransform _TransformTabItem;
    [SerializeField] private Transform _TransformTabItemsActive;
    [SerializeField] private Transform _TransformTabItemsDeActive;
    [SerializeField] private Transform _TransformTabOtherActive;
    [SerializeField] private Transform _TransformTabOtherDeActive;

    [SerializeField, Header("Data")] private ItemNodeImage _ItemNodeImage;
    [SerializeField] private EquipmentImage _EquipmentImage;
    [SerializeField] private ItemShopDetail _ItemShopDetail;
    [SerializeField] private ItemNodeGroupData _ItemNodeGroupData;
    [SerializeField] private EquipmentGroupData _EquipmentGroupData;
    [SerializeField] private ItemDiamondPrices _ItemDiamondPrices;

    [SerializeField, Header("Language")] private Text _LabelShop;
    [SerializeField] private Text _LabelItem;
    [SerializeField] private Text _LabelOther;

    #region Variable

    /// <summary>
    /// Half the item tab's size, with _Height added to y; a row whose offset y falls outside ±y
    /// counts as out of view.
    /// </summary>
    private Vector3 _MaximumMargin;
    private Vector3 _MaximumMarginOther;

    /// <summary>
    /// Only one of these two flags is true after a tab switch, and LateUpdate scrolls just the list
    /// whose flag is set.
    /// </summary>
    private bool _IsTabItem;
    private bool _IsTabOther;
    /// <summary>
    /// Set by Update on each frame of a held drag and cleared by LateUpdate once that frame's
    /// movement has been applied.
    /// </summary>
    private bool _LoadIsMove;
    private bool _MoveIsClicked;
    private bool _IsDragging;
    /// <summary>
    /// Gates all input handling; EnableHud sets it and DisableShop clears it.
    /// </summary>
    private bool _MoveStarted = false;

    /// <summary>
    /// Pool of item row views, filled in data order by InitDataNode and then used as a ring buffer.
    /// </summary>
    private List<UIItemView> _ListItemView;

    private List<UIOtherView> _ListOtherView;

    /// <summary>
    /// Total height of all item rows minus the tab height, so it is the scrollable extent beyond
    /// one screenful.
    /// </summary>
    private float _HeightContent;
    private float _StartY;
    private float _HeightContentOther;

    /// <summary>
    /// Working copy of the item content's local position; the drag offsets its y and it is written
    /// back to the RectTransform.
    /// </summary>
    private Vector3 _CurrentAnchoredPosition;
    private Vector3 _CurrentAnchoredPositionOther;
    /// <summary>
    /// Touch positions keep only y; after each frame the start y is moved to the current y, so each
    /// frame applies only its own delta.
    /// </summary>
    private Vector3 _TouchStartingPosition;
    private Vector3 _TouchCurrentPosition;

    /// <summary>
    /// Pool size shared by both lists; each Init method sets it to 5.
    /// </summary>
    private int _NumberViewPool;
    private int _CountItemNode;

    /// <summary>
    /// Data indices of the first and last rows currently shown in the item list.
    /// </summary>
    private int _IndexNode;
    private int _IndexNodeLast;

    /// <summary>
    /// Pool slots holding the topmost and bottommost item views; they wrap around the pool size.
    /// </summary>
    private int _IndexFirstTouchItem;
    private int _IndexEndTouchItem;

    private int _IndexNodeOther;
    private int _IndexNodeLastOther;

    private int _IndexTouchFirstOther;
    private int _IndexTouchEndOther;

    private int _CountOtherNode;

    /// <summary>
    /// Derived from the node at the player's unlocked level; levels from MinBuyFromLevel up to but
    /// excluding MaxBuyFromDiamondLevel are priced in diamonds outside InitDataNode.
    /// </summary>
    private int MinBuyFromLevel;
    private int MaxBuyFromDiamondLevel;

    /// <summary>
    /// Lower clamp for the item content's y, equal to half the tab height, which is also the start
    /// position.
    /// </summary>
    private float _MinimumMargin;
    /// <summary>
    /// Upper clamp for the item content's y, reached when the last row is scrolled into view.
    /// </summary>
    private float _MaximumPosition;
    private float _MinimumMarginOther;
    private float _MaximumPositionOther;
    /// <summary>
    /// Set from the sign of each frame's vertical drag and read by UpdateItem and UpdateOther to
    /// decide which end to recycle.
    /// </summary>
    private ScrollDirections.ScrollDirection _Direction;
    /// <summary>
    /// Discount percentage applied to non-diamond prices; it is passed to SetPrices together with
    /// the node's price fields.
    /// </summary>
    private float _DiscountBuy;

    #endregion

    /// <summary>
    /// Order matters: InitData sets the margins that InitDataNode and InitDataOther use to compute
    /// their scroll limits.
    /// </summary>
    public void Init()
    {
        InitData();
        InitDataNode();
        InitDataOther();
        EnableTabItem();
    }

    private void Start()
    {
        RegisterEvents();
    }

    private void OnDestroy()
    {
        UnregisterEvents();
    }

    private void RegisterEvents()
    {
        // The handler runs once right after subscribing, so the discount is current before any
        // event arrives.
        EventBus.AddListener(this, GameEvents.GameEventType.UpdateDiscountBuy,
            new Action<object>(OnUpdateDiscountBuy));
        OnUpdateDiscountBuy(null);
    }

    private void UnregisterEvents()
    {
        EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateDiscountBuy,
            new Action<object>(OnUpdateDiscountBuy));
    }

    private void OnUpdateDiscountBuy(object data)
    {
        // Fetching the percentage and then refreshing the rows is what makes a discount change
        // show up in the visible prices.
        _DiscountBuy = Singleton<EquipmentManager>.Instance.GetPercents(EquipmentKeys.AbilityKind.DiscountBuy);
        RefreshItemView();
    }

    public void Close()
    {
        // Plays the tap sound, then leaves hiding the shop to the ShopManager singleton.
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.TapOnButton);
        Singleton<ShopManager>.Instance.DisableShop();
    }

    /// <summary>
    /// Both tabs get the same treatment: half the tab's size becomes the margin, the content starts
    /// at that height, and the margin grows by one row height. Example: a tab 500 high with _Height
    /// 100 gives a start and minimum of 250 and a visible band of ±350.
    /// </summary>
    private void InitData()
    {
        if (_RectContentViewItem != null)
        {
            _CurrentAnchoredPosition = _RectContentViewItem.localPosition;
        }

        if (_RectContentViewOther != null)
        {
            _CurrentAnchoredPositionOther = _RectContentViewOther.localPosition;
        }

        // Halving and taking the absolute value keeps the margin positive even if sizeDelta is
        // negative.
        _MaximumMargin = _TransformTabItem.sizeDelta;
        _MaximumMargin.y = Math.Abs(_MaximumMargin.y / 2);
        _MaximumMargin.x = Math.Abs(_MaximumMargin.x / 2);

        // Content y is set to half the tab height so the first row sits at the start of the scroll
        // range.
        _CurrentAnchoredPosition.y = _MaximumMargin.y;
        _RectContentViewItem.localPosition = _CurrentAnchoredPosition;
        _MinimumMargin = _MaximumMargin.y;
        // Extending the band by one row lets a row be partly visible before it counts as out of
        // view.
        _MaximumMargin.y += _Height;

        _MaximumMarginOther = _TransformTabOther.sizeDelta;
        _MaximumMarginOther.y = Math.Abs(_MaximumMarginOther.y / 2);
        _MaximumMarginOther.x = Math.Abs(_MaximumMarginOther.x / 2);

        _CurrentAnchoredPositionOther.y = _MaximumMarginOther.y;
        _RectContentViewOther.localPosition = _CurrentAnchoredPositionOther;
        _MinimumMarginOther = _MaximumMarginOther.y;
        _MaximumMarginOther.y += _Height;
    }

    /// <summary>
    /// When no node exists for the unlocked level, the buy-level bounds keep their previous values,
    /// which are zero before the first match, so no row of level zero or more is interactable.
    /// </summary>
    private void InitDataNode()
    {
        var _ItemNodeData = _ItemNodeGroupData.FindLevelNodeOrNull(PlayerData.LevelUnlocked);
        if (_ItemNodeData != null)
        {
            // Example: a node with BuyFromLevel 4 gives bounds 5 and 7, so levels 5 and 6 fall in
            // the diamond range.
            MinBuyFromLevel = _ItemNodeData.BuyFromLevel + 1;
            MaxBuyFromDiamondLevel = _ItemNodeData.BuyFromLevel + 3;
        }

        _NumberViewPool = 5;
        _ListItemView = new List<UIItemView>();
        _CountItemNode = _ItemNodeGroupData.NodeArrayLength();
        // Builds at most five views for data entries 0 to 4; a missing entry is skipped, so the
        // pool can end up shorter.
        for (int index = 0; index < _NumberViewPool; index++)
        {
            var itemNodeData = _ItemNodeGroupData.NodeByOffsetValue(index);
            if (itemNodeData == null)
                continue;
            var upgradeData = _ItemShopDetail.ResolvePropertyByLevel(itemNodeData.Level);
            var go = UnityEngine.Object.Instantiate(_UiItemView.gameObject, _RectContentViewItem);
            // A row counts as purchased once its level is at or below the highest level the player
            // has unlocked.
            var isPurchased = itemNodeData.Level <= PlayerData.LevelUnlocked;
            // During initial build a row is priced in diamonds when its BuyFromLevel is below the
            // player's level and its own level is above it, a different test from the one in
            // UpdateItem and RefreshItemView.
            var isBuyFromCoca = itemNodeData.BuyFromLevel < PlayerData.Level &&
                                itemNodeData.Level > PlayerData.Level;
            var isInteractableUpgrade =
                itemNodeData.Level < MaxBuyFromDiamondLevel;
            var uiItemView = go.GetComponent<UIItemView>();
            // Example: with _Height 100 and _Distance 10, index 2 is placed at y = -(200 + 20 +
            // 50) = -270.
            go.transform.localPosition = new Vector3(0, -(_Height * index + _Distance * index + (_Height / 2)), 0);
            uiItemView.SetLevel(itemNodeData.Level)
                .SetIconItem(_ItemNodeImage.ResolveSpriteByLevelValue(itemNodeData.Level))
                .SetEarning(upgradeData.Earning).SetTiming(upgradeData.Speed)
                .SetName(upgradeData.Name);
            if (isBuyFromCoca)
            {
                var prices = _ItemDiamondPrices.DigPriceByLevel(itemNodeData.Level);
                // Diamond prices come from the per-level table, with the unit, coefficient and
                // discount arguments passed as zero.
                uiItemView.SetPrices(prices, 0, 0, 0);
                uiItemView.SetCurrency(CurrencyCatalog.CurrencyKind.Diamonds);
            }
            else
            {
                uiItemView.SetPrices(itemNodeData.Prices, itemNodeData.PricesUnit, itemNodeData.PricesCoefficient,
                        _DiscountBuy)
                    .SetCurrency(itemNodeData.CurrencyId);
            }

            uiItemView.UpdateUI(isPurchased, isInteractableUpgrade);
            _ListItemView.Add(go.GetComponent<UIItemView>());
        }

        // Pool slot 0 is the topmost view and slot 4 the bottommost; data indices 0 to 4 are
        // shown.
        _IndexFirstTouchItem = 0;
        _IndexEndTouchItem = _NumberViewPool - 1;
        _IndexNode = 0;
        _IndexNodeLast = _NumberViewPool - 1;
        // Example: 20 nodes, _Height 100, _Distance 10 and a 500-high tab give 2200 - 500 = 1700,
        // and with a margin of 350 the upper clamp becomes 350 + 1700 - 100 = 1950.
        _HeightContent = (_Height + _Distance) * _CountItemNode - _TransformTabItem.sizeDelta.y;
        _MaximumPosition = _MaximumMargin.y + _HeightContent - _Height;
    }

    /// <summary>
    /// Mirrors InitDataNode for the equipment list, without level-based pricing; each view is
    /// filled and redrawn through UpdateView.
    /// </summary>
    private void InitDataOther()
    {
        _NumberViewPool = 5;
        _ListOtherView = new List<UIOtherView>();
        _CountOtherNode = _EquipmentGroupData.GetEquipmentTotal();
        for (int index = 0; index < _NumberViewPool; index++)
        {
            var _EquipmentData = _EquipmentGroupData.FetchItemByIndex(index);
            if (_EquipmentData == null)
                continue;
            var go = UnityEngine.Object.Instantiate(_UiOtherView.gameObject, _RectContentViewOther);
            go.transform.localPosition = new Vector3(0, -(_Height * index + _Distance * index + (_Height / 2)), 0);
            go.GetComponent<UIOtherView>()
                .SetLevel(_EquipmentData.Level)
                .SetIconItem(_EquipmentImage.FindEquipmentTexture25(_EquipmentData.AbilityId, _EquipmentData.Level))
                .SetCurrency(_EquipmentData.CurrencyId)
                .SetName(_EquipmentData.Name)
                .SetPrices(_EquipmentData.Price, _EquipmentData.PriceUnit)
                .SetAbility(_EquipmentData.AbilityId)
                .SetPercentAbility(_EquipmentData.Value)
                .UpdateView();
            _ListOtherView.Add(go.GetComponent<UIOtherView>());
        }

        _IndexTouchFirstOther = 0;
        _IndexTouchEndOther = _NumberViewPool - 1;
        _IndexNodeOther = 0;
        _IndexNodeLastOther = _NumberViewPool - 1;
        _HeightContentOther = (_Height + _Distance) * _CountOtherNode - _TransformTabOther.sizeDelta.y;
        _MaximumPositionOther = _MaximumMarginOther.y + _HeightContentOther - _Height;
    }

    /// <summary>
    /// Only records input; the content is moved later, in LateUpdate.
    /// </summary>
    private void Update()
    {
        if (!_MoveStarted) return;

        // The press frame resets the direction and takes the first touch y; the release frame ends
        // the drag; each frame in between records the current y and flags LateUpdate.
        if (!_MoveIsClicked && Input.GetMouseButtonDown(0))
        {
            _MoveIsClicked = true;
            _TouchStartingPosition = ConvertScreenTouchToPosition();
            // Zeroing x and z limits the comparison and the delta to vertical movement.
            _TouchStartingPosition.x = 0;
            _TouchStartingPosition.z = 0;
            _StartY = Time.time;
            _Direction = ScrollDirections.ScrollDirection.None;
        }
        else if (_MoveIsClicked && Input.GetMouseButtonUp(0))
        {
            _IsDragging = false;
            _MoveIsClicked = false;
        }
        else if (_MoveIsClicked)
        {
            _TouchCurrentPosition = ConvertScreenTouchToPosition();
            _TouchCurrentPosition.x = 0;
            _TouchCurrentPosition.z = 0;
            _IsDragging = true;
            _LoadIsMove = true;
        }
    }

    /// <summary>
    /// Handles at most one list per frame, and only when Update recorded drag movement this frame.
    /// </summary>
    private void LateUpdate()
    {
        if (!_MoveStarted) return;
        if (!_LoadIsMove) return;

        if (_IsTabItem) // Touch On Item
        {
            // A finger moving down gives Down and lowers the content; moving up gives Up and
            // raises it.
            if (_TouchCurrentPosition.y < _TouchStartingPosition.y)
            {
                _Direction = ScrollDirections.ScrollDirection.Down;
            }
            else if (_TouchCurrentPosition.y > _TouchStartingPosition.y)
            {
                _Direction = ScrollDirections.ScrollDirection.Up;
            }
            else
            {
                _Direction = ScrollDirections.ScrollDirection.None;
            }

            // The world-space delta is scaled by 100 before being added to the content's local y.
            _CurrentAnchoredPosition.y += (_TouchCurrentPosition.y - _TouchStartingPosition.y) * 100;

            _TouchStartingPosition.y = _TouchCurrentPosition.y;

            // Clamps the content between the start position and the position where the last row is
            // shown.
            if (_CurrentAnchoredPosition.y < _MinimumMargin)
            {
                _CurrentAnchoredPosition.y = _MinimumMargin;
            }
            else if (_CurrentAnchoredPosition.y > _MaximumPosition)
            {
                _CurrentAnchoredPosition.y = _MaximumPosition;
            }

            _RectContentViewItem.localPosition = _CurrentAnchoredPosition;
            _LoadIsMove = false;
            // UpdateItem recycles at most one row per call, so repeat until no row moves.
            int previousIndexNode;
            do
            {
                previousIndexNode = _IndexNode;
                // The loop ends when no slot was recycled, either because the end of the data was
                // reached or because no row crossed the band.
                UpdateItem();
            } while (previousIndexNode != _IndexNode);
            // Returning here keeps the equipment list from also reacting to the same drag.
            return;
        }

        if (_IsTabOther) // Touch On Platform Other
        {
            if (_TouchCurrentPosition.y < _TouchStartingPosition.y)
            {
                _Direction = ScrollDirections.ScrollDirection.Down;
            }
            else if (_TouchCurrentPosition.y > _TouchStartingPosition.y)
            {
                _Direction = ScrollDirections.ScrollDirection.Up;
            }
            else
            {
                _Direction = ScrollDirections.ScrollDirection.None;
            }

            // Same delta scaling and clamping as the item list, applied to the equipment content.
            _CurrentAnchoredPositionOther.y += (_TouchCurrentPosition.y - _TouchStartingPosition.y) * 100;

            _TouchStartingPosition.y = _TouchCurrentPosition.y;

            if (_CurrentAnchoredPositionOther.y < _MinimumMarginOther)
            {
                _CurrentAnchoredPositionOther.y = _MinimumMarginOther;
            }
            else if (_CurrentAnchoredPositionOther.y > _MaximumPositionOther)
            {
                _CurrentAnchoredPositionOther.y = _MaximumPositionOther;
            }

            _RectContentViewOther.localPosition = _CurrentAnchoredPositionOther;
            _LoadIsMove = false;
            // UpdateOther recycles at most one row per call, so repeat until no row moves.
            int previousIndexNodeOther;
            do
            {
                previousIndexNodeOther = _IndexNodeOther;
                UpdateOther();
            } while (previousIndexNodeOther != _IndexNodeOther);
        }
    }

    /// <summary>
    /// Recycles one equipment view per call: on Up, the top view moves to the bottom and shows the
    /// next entry; on Down, the bottom view moves to the top and shows the previous entry.
    /// </summary>
    private void UpdateOther()
    {
        switch (_Direction)
        {
            case ScrollDirections.ScrollDirection.Up:
            {
                // Stops recycling once the last data entry is already shown.
                if (_IndexNodeLastOther < _CountOtherNode - 1)
                {
                    // The top view is tested because it is the first to leave the band when
                    // content moves up.
                    if (IsOutOfViewOther(_ListOtherView[_IndexTouchFirstOther].transform.localPosition))
                    {
                        _IndexNodeOther += 1;

                        _IndexNodeLastOther += 1;

                        // The freed view takes the entry just past the old last index and is
                        // placed at that index's row position.
                        var equipmentData = _EquipmentGroupData.FetchItemByIndex(_IndexNodeLastOther);

                        _ListOtherView[_IndexTouchFirstOther]
                            .SetLevel(equipmentData.Level)
                            .SetIconItem(_EquipmentImage.FindEquipmentTexture25(equipmentData.AbilityId, equipmentData.Level))
                            .SetName(equipmentData.Name)
                            .SetCurrency(equipmentData.CurrencyId)
                            .SetPrices(equipmentData.Price, equipmentData.PriceUnit)
                            .SetAbility(equipmentData.AbilityId)
                            .SetPercentAbility(equipmentData.Value)
                            .SetPosition(new Vector3(0,
                                -(_Height * _IndexNodeLastOther + _Distance * _IndexNodeLastOther + (_Height / 2)), 0))
                            .UpdateView();

                        // Both slot pointers advance and wrap; example with five slots: first 0
                        // and end 4 become first 1 and end 0, since the recycled view is now at
                        // the bottom.
                        _IndexTouchFirstOther += 1;
                        _IndexTouchEndOther += 1;

                        if (_IndexTouchFirstOther == _NumberViewPool)
                        {
                            _IndexTouchFirstOther = 0;
                        }

                        if (_IndexTouchEndOther == _NumberViewPool)
                        {
                            _IndexTouchEndOther = 0;
                        }
                    }
                }
            }
                break;
            case ScrollDirections.ScrollDirection.Down:
            {
                // Stops at the first entry, as there is nothing above it.
                if (_IndexNodeOther > 0)
                {
                    if (IsOutOfViewOther(_ListOtherView[_IndexTouchEndOther].transform.localPosition))
                    {
                        _IndexNodeOther -= 1;

                        _IndexNodeLastOther -= 1;

                        // The bottom view is reused for the entry just before the old first index
                        // and moved to that row's position.
                        var equipmentData = _EquipmentGroupData.FetchItemByIndex(_IndexNodeOther);

                        _ListOtherView[_IndexTouchEndOther]
                            .SetLevel(equipmentData.Level)
                            .SetIconItem(_EquipmentImage.FindEquipmentTexture25(equipmentData.AbilityId, equipmentData.Level))
                            .SetName(equipmentData.Name)
                            .SetCurrency(equipmentData.CurrencyId)
                            .SetPrices(equipmentData.Price, equipmentData.PriceUnit)
                            .SetAbility(equipmentData.AbilityId)
                            .SetPercentAbility(equipmentData.Value)
                            .SetPosition(new Vector3(0,
                                -(_Height * _IndexNodeOther + _Distance * _IndexNodeOther + (_Height / 2)),
                                0))
                            .UpdateView();

                        // Slot pointers step back and wrap from -1 to the last slot, so the
                        // recycled view becomes the top one.
                        _IndexTouchFirstOther -= 1;
                        _IndexTouchEndOther -= 1;

                        if (_IndexTouchFirstOther == -1)
                        {
                            _IndexTouchFirstOther = _NumberViewPool - 1;
                        }

                        if (_IndexTouchEndOther == -1)
                        {
                            _IndexTouchEndOther = _NumberViewPool - 1;
                        }
                    }
                }
            }
                break;
        }
    }

    /// <summary>
    /// Shows the equipment panel and swaps the active and inactive tab graphics; every reference is
    /// optional, and the flags route drag input to the equipment list.
    /// </summary>
    public void EnableTabOther()
    {
        if (_TransformTabOther != null)
            _TransformTabOther.gameObject.SetActive(true);
        if (_TransformTabItem != null)
            _TransformTabItem.gameObject.SetActive(false);
        if (_TransformTabItemsActive != null)
            _TransformTabItemsActive.gameObject.SetActive(false);
        if (_TransformTabItemsDeActive != null)
            _TransformTabItemsDeActive.gameObject.SetActive(true);
        if (_TransformTabOtherDeActive != null)
            _TransformTabOtherDeActive.gameObject.SetActive(false);
        if (_TransformTabOtherActive != null)
            _TransformTabOtherActive.gameObject.SetActive(true);

        _IsTabItem = false;
        _IsTabOther = true;
    }

    /// <summary>
    /// Passes the refresh on to every pooled item view without changing its data.
    /// </summary>
    public void RefreshInteractItemView()
    {
        for (int index = 0; index < _ListItemView.Count; index++)
        {
            _ListItemView[index].RefreshInteract();
        }
    }

    public void EnableTabItem()
    {
        if (_TransformTabOther != null)
            _TransformTabOther.gameObject.SetActive(false);
        if (_TransformTabItem != null)
            _TransformTabItem.gameObject.SetActive(true);
        if (_TransformTabItemsActive != null)
            _TransformTabItemsActive.gameObject.SetActive(true);
        if (_TransformTabItemsDeActive != null)
            _TransformTabItemsDeActive.gameObject.SetActive(false);
        if (_TransformTabOtherDeActive != null)
            _TransformTabOtherDeActive.gameObject.SetActive(true);
        if (_TransformTabOtherActive != null)
            _TransformTabOtherActive.gameObject.SetActive(false);

        _IsTabItem = true;
        _IsTabOther = false;
    }

    /// <summary>
    /// Same recycling scheme as UpdateOther, but each refilled row also recomputes purchase state,
    /// interactability and diamond or discounted pricing from the current buy-level bounds.
    /// </summary>
    public void UpdateItem()
    {
        switch (_Direction)
        {
            case ScrollDirections.ScrollDirection.Up:
            {
                if (_IndexNodeLast < _CountItemNode - 1)
                {
                    // Only the top view is tested on Up, so each call moves at most one row.
                    if (IsOutOfView(_ListItemView[_IndexFirstTouchItem].transform.localPosition))
                    {
                        _IndexNode += 1;

                        _IndexNodeLast += 1;

                        var itemNodeData = _ItemNodeGroupData.NodeByOffsetValue(_IndexNodeLast);
                        var upgradeData = _ItemShopDetail.ResolvePropertyByLevel(itemNodeData.Level);
                        var isPurchased = itemNodeData.Level <= PlayerData.LevelUnlocked;
                        // Example: with bounds 5 and 7, levels 5 and 6 use diamond prices and
                        // every level from 7 up is non-interactable.
                        var isBuyFromCoca = itemNodeData.Level >= MinBuyFromLevel &&
                                            itemNodeData.Level < MaxBuyFromDiamondLevel;
                        var isInteractableUpgrade =
                            itemNodeData.Level < MaxBuyFromDiamondLevel;

                        var itemView = _ListItemView[_IndexFirstTouchItem];

                        itemView
                            .SetLevel(itemNodeData.Level)
                            .SetEarning(upgradeData.Earning)
                            .SetTiming(upgradeData.Speed)
                            .SetName(upgradeData.Name)
                            .SetIconItem(_ItemNodeImage.ResolveSpriteByLevelValue(itemNodeData.Level))
                            .SetPosition(new Vector3(0,
                                -(_Height * _IndexNodeLast + _Distance * _IndexNodeLast + (_Height / 2)), 0));
                        if (isBuyFromCoca)
                        {
                            var prices = _ItemDiamondPrices.DigPriceByLevel(itemNodeData.Level);
                            itemView.SetPrices(prices, 0, 0, 0);
                            itemView.SetCurrency(CurrencyCatalog.CurrencyKind.Diamonds);
                        }
                        else
                        {
                            itemView.SetPrices(itemNodeData.Prices, itemNodeData.PricesUnit,
                                    itemNodeData.PricesCoefficient,
                                    _DiscountBuy)
                                .SetCurrency(itemNodeData.CurrencyId);
                        }

                        itemView.UpdateUI(isPurchased, isInteractableUpgrade);

                        // Pointer order differs from UpdateOther, but both wrap independently, so
                        // the result is the same.
                        _IndexFirstTouchItem += 1;
                        _IndexEndTouchItem += 1;

                        if (_IndexEndTouchItem == _NumberViewPool)
                        {
                            _IndexEndTouchItem = 0;
                        }

                        if (_IndexFirstTouchItem == _NumberViewPool)
                        {
                            _IndexFirstTouchItem = 0;
                        }
                    }
                }
            }
                break;
            case ScrollDirections.ScrollDirection.Down:
            {
                // On Down the bottom view is tested and refilled with the entry just above the
                // first one shown.
                if (_IndexNode > 0)
                {
                    if (IsOutOfView(_ListItemView[_IndexEndTouchItem].transform.localPosition))
                    {
                        _IndexNode -= 1;
                        _IndexNodeLast -= 1;

                        var itemNodeData = _ItemNodeGroupData.NodeByOffsetValue(_IndexNode);
                        var upgradeData = _ItemShopDetail.ResolvePropertyByLevel(itemNodeData.Level);
                        var isPurchased = itemNodeData.Level <= PlayerData.LevelUnlocked;
                        var isBuyFromCoca = itemNodeData.Level >= MinBuyFromLevel &&
                                            itemNodeData.Level < MaxBuyFromDiamondLevel;
                        var isInteractableUpgrade =
                            itemNodeData.Level < MaxBuyFromDiamondLevel;

                        var itemView = _ListItemView[_IndexEndTouchItem];

                        itemView
                            .SetLevel(itemNodeData.Level)
                            .SetEarning(upgradeData.Earning)
                            .SetTiming(upgradeData.Speed)
                            .SetName(upgradeData.Name)
                            .SetIconItem(_ItemNodeImage.ResolveSpriteByLevelValue(itemNodeData.Level))
                            .SetPosition(new Vector3(0,
                                -(_Height * _IndexNode + _Distance * _IndexNode + (_Height / 2)),
                                0));
                        if (isBuyFromCoca)
                        {
                            var prices = _ItemDiamondPrices.DigPriceByLevel(itemNodeData.Level);
                            itemView.SetPrices(prices, 0, 0, 0);
                            itemView.SetCurrency(CurrencyCatalog.CurrencyKind.Diamonds);
                        }
                        else
                        {
                            itemView.SetPrices(itemNodeData.Prices, itemNodeData.PricesUnit,
                                    itemNodeData.PricesCoefficient,
                                    _DiscountBuy)
                                .SetCurrency(itemNodeData.CurrencyId);
                        }

                        itemView.UpdateUI(isPurchased, isInteractableUpgrade);

                        _IndexFirstTouchItem -= 1;
                        _IndexEndTouchItem -= 1;

                        if (_IndexEndTouchItem == -1)
                        {
                            _IndexEndTouchItem = _NumberViewPool - 1;
                        }

                        if (_IndexFirstTouchItem == -1)
                        {
                            _IndexFirstTouchItem = _NumberViewPool - 1;
                        }
                    }
                }
            }
                break;
        }
    }

    /// <summary>
    /// Recomputes the buy-level bounds and then re-prices every pooled row based on the level it
    /// currently shows, leaving its position and labels alone.
    /// </summary>
    public void RefreshItemView()
    {
        var _ItemNodeData = _ItemNodeGroupData.FindLevelNodeOrNull(PlayerData.LevelUnlocked);
        if (_ItemNodeData != null)
        {
            MinBuyFromLevel = _ItemNodeData.BuyFromLevel + 1;
            MaxBuyFromDiamondLevel = _ItemNodeData.BuyFromLevel + 3;
        }

        for (int index = 0; index < _ListItemView.Count; index++)
        {
            var go = _ListItemView[index];
            // The node is looked up by the level stored in the view, not by its pool position.
            var itemNodeData = _ItemNodeGroupData.FindLevelNodeOrNull(go.GetLevel());
            var isPurchased = itemNodeData.Level <= PlayerData.LevelUnlocked;
            var isBuyFromCoca = itemNodeData.Level >= MinBuyFromLevel &&
                                itemNodeData.Level < MaxBuyFromDiamondLevel;
            var isInteractableUpgrade = itemNodeData.Level < MaxBuyFromDiamondLevel;
            // The diamond test here matches UpdateItem: level at or above MinBuyFromLevel and
            // below MaxBuyFromDiamondLevel.
            if (isBuyFromCoca)
            {
                var prices = _ItemDiamondPrices.DigPriceByLevel(itemNodeData.Level);
                go.SetPrices(prices, 0, 0, 0);
                go.SetCurrency(CurrencyCatalog.CurrencyKind.Diamonds);
            }
            else
            {
                go.SetPrices(itemNodeData.Prices, itemNodeData.PricesUnit, itemNodeData.PricesCoefficient,
                        _DiscountBuy)
                    .SetCurrency(itemNodeData.CurrencyId);
            }

            go.UpdateUI(isPurchased, isInteractableUpgrade);
        }
    }

    /// <summary>
    /// Redraws each equipment view with the data already assigned to it.
    /// </summary>
    public void RefreshOtherView()
    {
        for (int i = 0; i < _ListOtherView.Count; i++)
        {
            _ListOtherView[i].UpdateView();
        }
    }

    /// <summary>
    /// Reads the three labels from the current language strings.
    /// </summary>
    public void RefreshLanguage()
    {
        _LabelItem.text = ApplicationLanguage.Text_label_item;
        _LabelOther.text = ApplicationLanguage.Text_label_other;
        _LabelShop.text = ApplicationLanguage.Text_label_shop;
    }

    /// <summary>
    /// Adds the content's y to the row's local y to get the row's offset, then tests it against
    /// ±_MaximumMargin.y. Example: content at 450 and a row at -50 give 400, which is above 350, so
    /// the row is out of view.
    /// </summary>
    public bool IsOutOfView(Vector3 position)
    {
        return (position.y + _CurrentAnchoredPosition.y) < -_MaximumMargin.y ||
               (position.y + _CurrentAnchoredPosition.y) > _MaximumMargin.y;
    }

    /// <summary>
    /// Same test as IsOutOfView, using the equipment content position and margin.
    /// </summary>
    public bool IsOutOfViewOther(Vector3 position)
    {
        return (position.y + _CurrentAnchoredPositionOther.y) < -_MaximumMarginOther.y ||
               (position.y + _CurrentAnchoredPositionOther.y) > _MaximumMarginOther.y;
    }

    /// <summary>
    /// Converts the mouse's screen position through _MainCamera; the callers keep only y.
    /// </summary>
    public Vector3 ConvertScreenTouchToPosition()
    {
        return _MainCamera.ScreenToWorldPoint(Input.mousePosition);
    }

    /// <summary>
    /// Showing the shop turns on drag handling, then re-prices items, redraws equipment and
    /// reapplies labels so they match the current state.
    /// </summary>
    public void EnableHud()
    {
        if (_TransformShop != null)
            _TransformShop.gameObject.SetActive(true);

        _MoveStarted = true;
        RefreshItemView();
        RefreshOtherView();
        RefreshLanguage();
    }

    /// <summary>
    /// Hides the shop and stops Update and LateUpdate from handling input; scroll positions and
    /// pools are kept for the next EnableHud.
    /// </summary>
    public void DisableShop()
    {
        if (_TransformShop != null)
            _TransformShop.gameObject.SetActive(false);

        _MoveStarted = false;
    }
}
