/*
 * Builds and runs the main play area. Start fills a scrollable content area with one top wall and
 * six layer views of five slots each, then spawns store and market workers in numbers taken from
 * level config. A ScrollRect value change sets a drag flag. Update checks whether the content has
 * moved since the last frame, and LateUpdate then refreshes the slots that sit inside the visible
 * band. Event-bus handlers add workers after level-ups and refresh tips when cash changes. Public
 * tween helpers animate nodes for other callers, and coins are saved on pause, on focus loss and
 * on destroy.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class MainGameManager : Singleton<MainGameManager>
{
    [Header("Config")] [SerializeField] private Transform _TransformBgNode;
    [Header("Config")] [SerializeField] private Transform _ContentLayer;
    [Header("Config")] [SerializeField] private Transform _ContentParent;
    [Header("Config")] [SerializeField] private Transform _WorkItemLayer;
    [Header("Config")] [SerializeField] private Transform _TransformTop;
    [Header("Config")] [SerializeField] private Transform _WorkerParent;
    [Header("Config")] [SerializeField] private Transform _WorkerItem;
    [Header("Config")] [SerializeField] private Transform _MarketItem;
    /// <summary>
    /// Counts of these lists are compared with the configured worker counts in ResetTransport and
    /// ResetMerchant to decide how many workers to add.
    /// </summary>
    private List<StoreWorkerMoving> _StoreWorkers = new List<StoreWorkerMoving>();
    private List<MarketWorkerMoving> _MarketWorkers = new List<MarketWorkerMoving>();

    [Header("Data")] [SerializeField] private LevelData _LevelData;
    [Header("Data")] [SerializeField] private ItemData _ItemData;

    private Camera _MainCamera;
    /// <summary>
    /// Content y recorded on the last frame that counted as movement. -1 is only the starting
    /// value, so the first frame after a scroll event normally counts as movement.
    /// </summary>
    private float _LastDragPosY = -1f;
    private bool _IsDragging = false;
    private Action<object> _UnlockFinishAction;

    [Header("Item")] [SerializeField] private int _ItemWidth;
    [Header("Item")] [SerializeField] private int _ItemHeight;
    [Header("Item")] [SerializeField] private int _TopWallHeight;

    /// <summary>
    /// View i covers five consecutive levels starting at level i*5+1.
    /// </summary>
    private List<UIWorkFiveView> _LstUIWork;
    private int _TotalLayer;
    /// <summary>
    /// _CurLayer and _CurChecking form the slot cursor that UpdateScrollView advances one slot per
    /// call.
    /// </summary>
    private int _CurLayer;
    private int _CurChecking;
    /// <summary>
    /// Only y is refreshed after setup, in LateUpdate, and IsInConvertInvisibleZone reads it as the
    /// current scroll offset.
    /// </summary>
    private UnityEngine.Vector3 cachedContentParentPos;
    /// <summary>
    /// Set by Update while the content keeps moving and read by LateUpdate in the same frame.
    /// </summary>
    private bool _ScrollRequest;

    private ScrollRect _ScrollRect;
    private int _SelectedLayer;

    private WallWideItem _WallItem;

    /// <summary>
    /// Listeners are added here and removed in OnDestroy, so they last exactly as long as this
    /// object.
    /// </summary>
    protected override void Awake()
    {
        AddObserver();
        base.Awake();
    }

    private void Start()
    {
        // Order matters: RefreshUplvTip indexes _LstUIWork and calls _WallItem, so it must run
        // after InstanceTopWall and InstanceLayers. Because the top wall is created first, it
        // becomes the first child under _ContentLayer.
        Initialize();
        InstanceTopWall();
        InstanceLayers();
        InstanceStoreWorkers();
        InstanceMarketWorkers();
        EnableOfflineProfit();
        RegisterBackgroundMusic();
        RefreshUplvTip();
    }

    private void Initialize()
    {
        _MainCamera = Camera.main;
        _ScrollRect = _WorkItemLayer.GetComponent<ScrollRect>();
        // Every scroll value change is treated as the start of a drag. Update then decides when
        // the movement has stopped.
        _ScrollRect.onValueChanged.AddListener(OnScrollRectDisplace);
    }


    private void LateUpdate()
    {
        if (_ScrollRequest)
        {
            // Copies only y so that the visibility test uses this frame's scroll offset before
            // every visible slot is redrawn.
            cachedContentParentPos.y = _ContentParent.localPosition.y;
            RefreshScrollView();
        }
    }

    /// <summary>
    /// Input.mousePosition has z = 0, so the point is at zero distance from the camera. With an
    /// orthographic camera, x and y still give the touched world position.
    /// </summary>
    public UnityEngine.Vector3 ConvertScreenTouchToPosition()
    {
        return _MainCamera.ScreenToWorldPoint(Input.mousePosition);
    }

    #region Events

    private void OnPointerDown()
    {
        _IsDragging = true;
    }

    private void OnScrollRectDisplace(UnityEngine.Vector2 pos)
    {
        OnPointerDown();
    }

    #endregion

    public int GetSelectLayer()
    {
        return _SelectedLayer;
    }

    public void SetSelectLayer(int layer)
    {
        _SelectedLayer = layer;
    }

    public void InstanceGrid()
    {
        int currentLevel = _LevelData.DetectMaxItem(PlayerData.Level);
    }

    public void RefreshUplvTip()
    {
        // Refreshes one view per started group of five. For example, a WorkMaxLayer of 12 gives
        // ceil(2.4) = 3, so views 0 to 2 are refreshed. Only six views exist, so values above 30
        // would index past the list.
        int cacheCount = Mathf.CeilToInt(PlayerData.WorkMaxLayer / 5f);
        for (int i = 0; i < cacheCount; i++)
        {
            _LstUIWork[i].RefreshUplvTip(i);
        }

        _WallItem.RefreshUplvTip();
    }

    #region instnate temp

    private void InstanceLayers()
    {
        // Six views of five slots give 30 slots. Their start levels are 1, 6, 11, 16, 21 and 26.
        _TotalLayer = 6;
        _CurLayer = 0;
        _CurChecking = 0;

        _LstUIWork = new List<UIWorkFiveView>();

        if (_ContentParent != null)
        {
            cachedContentParentPos = _ContentParent.localPosition;
        }

        for (int i = 0; i < _TotalLayer; i++)
        {
            GameObject go = Instantiate(_TransformBgNode.gameObject);
            UIWorkFiveView uIWorkLayer = go.GetComponent<UIWorkFiveView>();
            uIWorkLayer.SetStartLayer(i * 5 + 1);
            // SetParent keeps the world transform, so local scale is reset to 1 afterwards to undo
            // any scaling of the parent.
            go.transform.SetParent(_ContentLayer);
            go.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
            _LstUIWork.Add(uIWorkLayer);
        }

        ((RectTransform)_ContentParent).sizeDelta =
            new UnityEngine.Vector2(_ItemWidth, _TotalLayer * _ItemHeight + _TopWallHeight);
    }

    private void InstanceTopWall()
    {
        GameObject go = Instantiate(_TransformTop.gameObject);
        go.transform.SetParent(_ContentLayer);
        go.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
        _WallItem = go.GetComponent<WallWideItem>();
    }

    private bool _IsRefreshingScroll = false;

    /// <summary>
    /// Handles a single slot per call. A slot in the hidden band is refreshed with 99 in place of
    /// its layer index. The cursor moves through slots 0 to 4 and then to the next layer. After
    /// layer 5, slot 4, it wraps to layer 0 and clears _IsRefreshingScroll, so 30 calls cover every
    /// slot once.
    /// </summary>
    public void UpdateScrollView()
    {
        var itemView = _LstUIWork[_CurLayer].GetWorkItemView(_CurChecking);
        UnityEngine.Vector3 itemPos = itemView.transform.localPosition;
        if (IsInConvertInvisibleZone(_LstUIWork[_CurLayer].transform.localPosition + itemPos))
        {
            _LstUIWork[_CurLayer].RefreshWorkItemSimple(_CurChecking, 99);
        }
        else
        {
            _LstUIWork[_CurLayer].RefreshWorkItemSimple(_CurChecking, _CurLayer);
        }

        _CurChecking++;
        if (_CurChecking == 5)
        {
            _CurChecking = 0;
            _CurLayer++;
        }

        if (_CurLayer == _TotalLayer)
        {
            _CurLayer = 0;
            _IsRefreshingScroll = false;
        }
    }

    /// <summary>
    /// Scans all 30 slots every time it is called. Only visible slots are refreshed with their
    /// layer index, and hidden slots keep whatever they last showed.
    /// </summary>
    public void RefreshScrollView()
    {
        for (int i = 0; i < _TotalLayer; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                var itemView = _LstUIWork[i].GetWorkItemView(j);
                UnityEngine.Vector3 itemPos = itemView.transform.localPosition;
                if (!IsInConvertInvisibleZone(_LstUIWork[i].transform.localPosition + itemPos))
                {
                    _LstUIWork[i].RefreshWorkItemSimple(j, i);
                }
            }
        }
    }

    /// <summary>
    /// The on-screen y is the layer's local y plus the slot's local y plus the content offset. For
    /// example, a slot at -300 is hidden with an offset of 500 (sum 200 ≥ 0) and visible with -100
    /// (sum -400).
    /// </summary>
    private bool IsInConvertInvisibleZone(UnityEngine.Vector3 localPos)
    {
        return (localPos.y + cachedContentParentPos.y) <= -2156f || (localPos.y + cachedContentParentPos.y) >= 0f;
    }

    #endregion

    protected override void OnDestroy()
    {
        // Saving happens before the listeners are removed and before the base singleton teardown.
        PlayerData.SaveTotalMultiRewardTime();
        RemoveObserver();
        base.OnDestroy();
    }

    private void AddObserver()
    {
        EventBus.AddListener(this, GameEvents.GameEventType.TransportLvUp, ResetTransport);
        EventBus.AddListener(this, GameEvents.GameEventType.MarketLvUp, ResetMerchant);
        EventBus.AddListener(this, GameEvents.GameEventType.UpdateCash, OnUpdateGold);
    }

    private void RemoveObserver()
    {
        EventBus.RemoveListener(this, GameEvents.GameEventType.TransportLvUp, ResetTransport);
        EventBus.RemoveListener(this, GameEvents.GameEventType.MarketLvUp, ResetMerchant);
        EventBus.RemoveListener(this, GameEvents.GameEventType.UpdateCash, OnUpdateGold);
    }

    private void InstanceStoreWorkers()
    {
        // Clear only empties the list and leaves existing worker objects in the scene. Worker i
        // starts with index i, so indices run from 0 to count-1.
        _StoreWorkers.Clear();
        for (int i = 0; i < TransportLvConfigData.GetTransporterCount(PlayerData.TransportLevel); i++)
        {
            Transform curTransform = Instantiate(_WorkerItem, _WorkerParent);
            curTransform.GetComponent<StoreWorkerMoving>().StarMoveStore(i);
            _StoreWorkers.Add(curTransform.GetComponent<StoreWorkerMoving>());
        }
    }

    private void InstanceMarketWorkers()
    {
        _MarketWorkers.Clear();
        for (int i = 0; i < MarketLvConfigData.GetTransporterCount(PlayerData.MarketLevel); i++)
        {
            Transform curTransform = Instantiate(_MarketItem, _WorkerParent);
            curTransform.GetComponent<MarketWorkerMoving>().StarMoveMarket(i);
            _MarketWorkers.Add(curTransform.GetComponent<MarketWorkerMoving>());
        }
    }

    private void RegisterBackgroundMusic()
    {
        AnalyticsTracker.PlayMusic(this, AudioDefinitions.MusicContext.Background, true, true);
    }

    private void EnableOfflineProfit()
    {
        // Offline profit is enabled only when both the offline and earning managers exist.
        if (OfflineManager.InstanceAwake() != null && EarningManager.InstanceAwake() != null)
        {
            Singleton<OfflineManager>.Instance.EnableOfflineProfit();
        }
    }

    public void SetUnlockHighItem(int value)
    {
        // The unlocked level is stored and saved first, so it persists even when no UnlockManager
        // is present.
        PlayerData.LevelUnlocked = value;
        PlayerData.SaveLevelUnlocked();
        if (UnlockManager.Instance != null)
        {
            Singleton<UnlockManager>.Instance.UnlockItemLevel(value);
            Singleton<UnlockManager>.Instance.EnableHud();
        }
    }

    public Sprite GetIcon(int level)
    {
        return _ItemData.GetIconByItemId(level);
    }


    #region FX

    public void FXSunshine(UnityEngine.Vector3 pos)
    {
        Transform curTrans = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.FxSunshine, false);
        if (curTrans == null)
        {
            return;
        }

        curTrans.position = pos;
        curTrans.gameObject.SetActive(true);
    }

    public void FxMoveNode(UnityEngine.Vector3 targetPos, Transform node, Action func)
    {
        // DOComplete(true) jumps running tweens to their end and fires their callbacks, so the new
        // move never competes with an old one.
        node.DOComplete(true);
        Tweener tween = node.DOMove(targetPos, 0.1f);
        if (func != null) tween.OnComplete(() => func.Invoke());
    }

    public void FxMergeTwo(UnityEngine.Vector3 targetPos, Transform src, Transform dest, Action func)
    {
        // Both nodes snap to the target, then move 1 unit apart on local x over 0.2s and come back
        // over another 0.2s. func fires after dest returns, about 0.4s in total.
        src.DOComplete(true);
        dest.DOComplete(true);
        src.localPosition = targetPos;
        dest.localPosition = targetPos;
        Tweener tween1 = src.DOLocalMoveX(targetPos.x - 1f, 0.2f);
        Tweener tween2 = dest.DOLocalMoveX(targetPos.x + 1f, 0.2f);
        tween1.OnComplete(() => src.DOLocalMoveX(targetPos.x, 0.2f));
        tween2.OnComplete(() =>
        {
            Tweener back = dest.DOLocalMoveX(targetPos.x, 0.2f);
            if (func != null) back.OnComplete(() => func.Invoke());
        });
    }

    public void FxPutNode(Transform node, Action func)
    {
        node.DOComplete(true);
        // The node pops from 1.3 scale back to 1 over 0.25s with an overshoot ease.
        node.localScale = new UnityEngine.Vector3(1.3f, 1.3f, 1.3f);
        Tweener tween = node.DOScale(1, .25f).SetEase(Ease.OutBack);
        if (func != null) tween.OnComplete(() => func.Invoke());
    }

    public void FxAppear(Transform trans, Action func)
    {
        trans.DOComplete(true);
        // Grows the node from zero to full scale. FxDeAppear below shrinks it back to zero, and
        // neither one deactivates the node.
        trans.localScale = UnityEngine.Vector3.zero;
        Tweener tween = trans.DOScale(1f, 0.25f).SetEase(Ease.OutBack);
        if (func != null) tween.OnComplete(() => func.Invoke());
    }

    public void FxDisplayGold(UnityEngine.Vector3 pos, string str)
    {
        Transform curTrans = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.FxRaiseGold, true);
        if (curTrans == null)
        {
            return;
        }

        curTrans.GetComponent<FXCoin>().Enable(pos, str);
    }

    public void FxStarsExp(UnityEngine.Vector3 from, UnityEngine.Vector3 to, Action func)
    {
        // When the pool returns nothing, func is invoked at once so callers waiting on it still
        // proceed.
        Transform effectNode = PoolManagerFacade.GetPoolInstance(PoolDefinitions.PoolKey.FxStarExp, false);
        if (effectNode == null)
        {
            if (func != null) func.Invoke();
            return;
        }

        effectNode.DOComplete();
        effectNode.position = from;
        effectNode.gameObject.SetActive(true);
        Tweener tween = effectNode.DOMove(to, 0.5f);
        // On arrival, func runs first, then the node goes back to the pool and a firework is
        // spawned at the target.
        tween.OnComplete(() =>
        {
            func?.Invoke();

            PoolManagerFacade.AddPoolInstance(PoolDefinitions.PoolKey.FxStarExp, effectNode);
            Singleton<GameActionManager>.Instance.InstanceFxFireWork(to);
        });
    }

    public void FxDeAppear(Transform trans, Action func)
    {
        trans.DOComplete(true);
        Tweener tween = trans.DOScale(0f, 0.25f).SetEase(Ease.InBack);
        if (func != null) tween.OnComplete(() => func.Invoke());
    }

    #endregion

    #region Event

    private void OnUpdateGold(object param)
    {
        RefreshUplvTip();
    }

    private void ResetMerchant(object param)
    {
        // Only adds workers and never removes any, so add ≤ 0 does nothing. For example, with 3
        // workers and a new count of 5, two workers are added with indices 5 and 6.
        int add = MarketLvConfigData.GetTransporterCount(PlayerData.MarketLevel) - _MarketWorkers.Count;
        for (int i = 0; i < add; i++)
        {
            Transform curTransform = Instantiate(_MarketItem, _WorkerParent);
            curTransform.GetComponent<MarketWorkerMoving>().StarMoveMarket(i + MarketLvConfigData.GetTransporterCount(PlayerData.MarketLevel));
            _MarketWorkers.Add(curTransform.GetComponent<MarketWorkerMoving>());
        }
    }

    private void ResetTransport(object param)
    {
        // Same growth rule as ResetMerchant, applied to store workers and the transport level.
        int add = TransportLvConfigData.GetTransporterCount(PlayerData.TransportLevel) - _StoreWorkers.Count;
        for (int i = 0; i < add; i++)
        {
            Transform curTransform = Instantiate(_WorkerItem, _WorkerParent);
            curTransform.GetComponent<StoreWorkerMoving>().StarMoveStore(i + TransportLvConfigData.GetTransporterCount(PlayerData.TransportLevel));
            _StoreWorkers.Add(curTransform.GetComponent<StoreWorkerMoving>());
        }
    }

    #endregion

    private void Update()
    {
        if (_IsDragging)
        {
            // Uses exact float equality. One frame with no change in content y ends the drag, and
            // that frame also stops the LateUpdate refresh.
            if (_LastDragPosY.Equals(_ContentParent.localPosition.y))
            {
                _ScrollRequest = false;
                _IsDragging = false;
            }
            else
            {
                _ScrollRequest = true;
                _LastDragPosY = _ContentParent.localPosition.y;
            }
        }
    }

    /// <summary>
    /// Resuming refreshes full-screen ads, while pausing saves coins.
    /// </summary>
    private void OnApplicationPause(bool isPaused)
    {
        if (!isPaused)
        {
            TutorialCleanup.RefreshFullScreenAds(this);
        }
        else
        {
            PlayerData.SaveCoinsWithTolerance();
        }
    }

    private void OnApplicationFocus(bool focus)
    {
        // Losing focus also saves coins, so leaving the app can trigger a save both here and in
        // OnApplicationPause.
        if (!focus)
        {
            PlayerData.SaveCoinsWithTolerance();
        }
    }
}
