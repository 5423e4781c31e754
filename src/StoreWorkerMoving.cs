/*
 * Drives a store worker that walks a chain of station points: it loads raw material at the start,
 * unloads and picks up products at stations on the way, then walks back and starts over. Control
 * is chained through DOTween path-segment callbacks and string-named Invoke timers: StarMoveStore
 * → NKNNHNBAICM → GetMaterialAnimEnd → MoveCenterPostion → CheckOutMaterialState →
 * OutMaterialAnimEnd or GetProcessMaterial → MoveCenterPostion, with the back path ending in
 * InitProductFirst. The carried total is kept in _playerCash, and carried products per item are
 * kept in _dicFocusItemDetail. Unloads are reported through EventBus, while station stock taken on
 * pickup is saved through PlayerData. Three boolean flags keep repeating animation loops alive
 * until the matching end step clears them.
 */
using System.Collections.Generic;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class StoreWorkerMoving : MonoBehaviour
{
    [SerializeField]
    [Header("Text")]
    private Text _TextCount;

    [SerializeField]
    [Header("Transform")]
    private Transform _TransformProgressBg;

    [SerializeField]
    [Header("Image")]
    private Image _ImageProgress;

    [SerializeField]
    [Header("Transform")]
    private Transform _TransformAnimImage;

    [SerializeField]
    [Header("Transform")]
    private Transform _TransformPosCenter;

    [SerializeField]
    [Header("Transform")]
    private Transform _TransformPosGetRawMaterial;

    /// <summary>
    /// Index of the station point the worker stands at; it is 0 at the start and reaches
    /// PlayerData.WorkMaxLayer at the far end.
    /// </summary>
    private int _postionIndex;
    /// <summary>
    /// Random per-worker shift added to every path point so that several workers do not overlap.
    /// </summary>
    private Vector3 _offsetPos;
    /// <summary>
    /// Progress-bar fill from 0 to 1, advanced in Update by deltaTime / _timeMove.
    /// </summary>
    private float _AwakeTime = 0;
    private float _timeMove = 0;
    private Transform[] _transformPos;
    private Vector3[] _paths;
    private Vector3[] _pathsBack;
    /// <summary>
    /// Reused two-point buffer holding the single segment walked by each forward step.
    /// </summary>
    private Vector3[] _pathsTran = new Vector3[2];
    private SkeletonAnimation _skeletonAnimation;
    private StoreWorkerComponent _storeWorkerComponent;
    /// <summary>
    /// Walk-speed multiplier: 2 while the speed-up state is 1, otherwise 1.
    /// </summary>
    private int _MPositionTargetTimeScale = 1;
    private bool _isRawmaterialCompeleMove = false;
    private bool _isProductMoveCenterCompele = true;
    private bool _IsFucusItemRawmaterial = true;
    private bool _isFucusItemMaterial = true;
    private const string _animationMovingL = "1z_z";
    private const string _animationMovingF = "1f_z";
    private const string _animationShowRaw = "scl";
    private BigNumber _TranportLvItem;
    /// <summary>
    /// Total amount the worker currently carries, shown in _TextCount.
    /// </summary>
    private BigNumber _playerCash = new BigNumber();
    /// <summary>
    /// Keyed by item id; ForwardPath is the carried amount of that product and ReversePath is the
    /// share dropped at each consuming station.
    /// </summary>
    private Dictionary<int, PathPair> _dicFocusItemDetail = new Dictionary<int, PathPair>();
    private Dictionary<int, int> _rawMetarialList;
    
    /// <summary>
    /// Drops material at station commondId for every item that station consumes and that the worker
    /// carries, either as raw material or as a picked-up product; each drop is dispatched as
    /// UpdateWorkMaterial and subtracted from _playerCash.
    /// </summary>
    public void OutRawMaterial(int commondId)
    {
        if (_playerCash.Mantissa <= 0D)
        {
            return;
        }
        // The raw drop is the smaller of the delivery size and the carried amount; for example, a
        // delivery of 50 with 30 carried drops 30.
        BigNumber outCount = (this._TranportLvItem.IsGreaterOrEqualApprox(_playerCash)) ? _playerCash : _TranportLvItem;
        int key = PlayerData.GetWorkItemId(commondId);
        List<GridPosition> ietItemId = ItemConfigData.GetExpendItemIdList(key);
        // outCount is fixed before the loop, so each matching raw item spends it again, and
        // SpendClampZero stops the carried amount at zero.
        foreach (var item in ietItemId)
        {
            if (_rawMetarialList.ContainsKey(item.X))
            {
                PlacementInfo2 placement = new PlacementInfo2();
                placement.Row = commondId;
                placement.Column = item.X;
                placement.Layout = outCount;
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateWorkMaterial, placement);
                _playerCash.SpendClampZero(outCount);
                _TextCount.text = _playerCash.ToString();
            }

            if (_dicFocusItemDetail.ContainsKey(item.X))
            {
                PlacementInfo2 placement = new PlacementInfo2();
                placement.Row = commondId;
                placement.Column = item.X;
                placement.Layout = _dicFocusItemDetail[item.X].ReversePath;
                // The per-station share is removed from the product's carried total as well as
                // from _playerCash.
                _dicFocusItemDetail[item.X].ForwardPath.SpendClampZero(_dicFocusItemDetail[item.X].ReversePath);
                EventBus.Dispatch(this, GameEvents.GameEventType.UpdateWorkMaterial, placement);
                _playerCash.SpendClampZero(_dicFocusItemDetail[item.X].ReversePath);
                _TextCount.text = _playerCash.ToString();
            }
        }
    }
    /// <summary>
    /// Fires AnimNext every 0.4 s until GetProcessMaterial clears _isFucusItemMaterial.
    /// </summary>
    public void ShowNextAnimation()
    {
        if (!_isFucusItemMaterial)
        {
            return;
        }
        SlotAnchor slotAnchor = new SlotAnchor
        {
            SlotIndex = _postionIndex,
            Anchor = base.transform
        };
        EventBus.Dispatch(this, GameEvents.GameEventType.AnimNext, slotAnchor);
        // Invoke resolves the method by its name string, so renaming this method silently stops
        // the loop.
        base.Invoke("ShowNextAnimation", 0.4f);
    }

    public void ShowTransportMaterialAnim()
    {
        if (!_isProductMoveCenterCompele)
        {
            return;
        }
        // Repeats every 0.4 s until OutMaterialAnimEnd clears _isProductMoveCenterCompele.
        EventBus.Dispatch(this, GameEvents.GameEventType.AnimTransport, this._postionIndex);
        base.Invoke("ShowTransportMaterialAnim", 0.4f);
    }
    /// <summary>
    /// Walks forward one segment at a time, handing control to CheckOutMaterialState after each
    /// one; at the far end it instead walks the whole back path in a single tween.
    /// </summary>
    private void MoveCenterPostion()
    {
        float num = TransportLvConfigData.GetTransporterWalkSpeed(PlayerData.TransportLevel) * this._MPositionTargetTimeScale;
        // Each segment takes 2 / speed seconds; for example, speed 4 with scale 1 gives 0.5 s. The
        // speed is read only when a tween starts.
        float t = 2f / num;
        if (!_isRawmaterialCompeleMove)
        {
            this._skeletonAnimation.AnimationName = _animationMovingL;
            this._pathsTran[0] = this._paths[this._postionIndex];
            this._pathsTran[1] = this._paths[this._postionIndex + 1];
            this._postionIndex++;
            // Once the index reaches the last layer, the next call takes the return branch.
            if (this._postionIndex >= PlayerData.WorkMaxLayer)
            {
                this._isRawmaterialCompeleMove = true;
            }
            base.transform.DOLocalPath(this._pathsTran, t, PathType.Linear, PathMode.TopDown2D, 10, Color.green).OnStepComplete(this.CheckOutMaterialState);
        }
        else
        {
            this._skeletonAnimation.AnimationName = _animationMovingF;
            this._TextCount.gameObject.SetActive(false);
            // The return lasts one segment time per layer, so 0.5 s with 3 layers takes 1.5 s.
            base.transform.DOLocalPath(this._pathsBack, t * PlayerData.WorkMaxLayer, PathType.Linear, PathMode.TopDown2D, 10, Color.green).OnStepComplete(this.InitProductFirst);
        }
    }

    /// <summary>
    /// Forward points cover every transform. The back path reverses only the first WorkMaxLayer + 1
    /// transforms, so WorkMaxLayer 3 gives [p3, p2, p1, p0]; there must be at least that many
    /// transforms.
    /// </summary>
    private void InitPathMove()
    {
        _paths = new Vector3[this._transformPos.Length];
        for (int i = 0; i < _paths.Length; i++)
        {
            _paths[i] = _transformPos[i].localPosition + _offsetPos;
        }
        _pathsBack = new Vector3[PlayerData.WorkMaxLayer + 1];
        for (int j = 0; j <= PlayerData.WorkMaxLayer; j++)
        {
            _pathsBack[PlayerData.WorkMaxLayer - j] = _transformPos[j].localPosition + _offsetPos;
        }
    }

    /// <summary>
    /// Resets the worker to the first point and starts the cycle. Before the ClickTransporter
    /// tutorial step is done, it waits for a click instead.
    /// </summary>
    public void StarMoveStore(int commondId)
    {
        this._postionIndex = 0;
        this._isRawmaterialCompeleMove = false;
        // With commondId 7, the x offset is 1 × 20–25 and the y offset is 2 × 7–10; an id
        // divisible by both 3 and 5 gets no offset.
        this._offsetPos = new Vector3((float)(commondId % 3) * UnityEngine.Random.Range(20f, 25f), (float)(commondId % 5) * UnityEngine.Random.Range(7f, 10f));
        this._skeletonAnimation = base.GetComponent<SkeletonAnimation>();
        this._storeWorkerComponent = base.GetComponentInParent<StoreWorkerComponent>();
        if (this._storeWorkerComponent != null)
        {
            this._transformPos = this._storeWorkerComponent.GetPathMoving();
        }
        base.transform.localPosition = this._transformPos[0].localPosition + this._offsetPos;
        this.InitPathMove();
        // Kills running tweens and pending Invokes so that a restart does not stack a second cycle
        // on an old one.
        base.transform.DOKill(false);
        base.CancelInvoke();
        if (TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter))
        {
            UnityEngine.Object.Destroy(base.GetComponent<BoxCollider>());
            // The start is staggered by commondId % 3, so ids divisible by 3 start at once.
            base.Invoke("NKNNHNBAICM", UnityEngine.Random.Range(0.4f, 0.5f) * (float)(commondId % 3));
        }
        else
        {
            Singleton<TutorialManager>.Instance.SetTransporter(base.transform);
            TutorialGuide.ShowTutorial(this, TutorialSteps.TutorialStep.ClickTransporter, null, 1);
        }
    }

    private void Update()
    {
        switch (PlayerData.PrimarySpeedUp.state)
        {
        case 1:
            _MPositionTargetTimeScale = 2;
            break;
        case 2:
            _MPositionTargetTimeScale = 1;
            break;
        case 0:
            _MPositionTargetTimeScale = 1;
            break;
        }
        if (!this._TransformProgressBg.gameObject.activeSelf)
        {
            return;
        }
        // With _timeMove 1, the bar fills in about one second, matching the 1 s Invokes that end
        // each action.
        this._AwakeTime += Time.deltaTime / this._timeMove;
        this._ImageProgress.fillAmount = this._AwakeTime;
    }

    /// <summary>
    /// Runs after each forward segment. Unloading takes priority over a product pickup, and both
    /// are skipped when nothing is carried or at index 0, in which case the worker keeps walking.
    /// </summary>
    public void CheckOutMaterialState()
    {
        if (_postionIndex > 0 && this._playerCash.Mantissa > 0D)
        {
            int num = PlayerData.GetWorkItemId(this._postionIndex);
            List<GridPosition> expendItemIdList = ItemConfigData.GetExpendItemIdList(num);
            foreach (var item in expendItemIdList)
            {
                // One consumed item that is carried is enough to start the unload, which ends in
                // OutMaterialAnimEnd after 1 s.
                if (_rawMetarialList.ContainsKey(item.X) || this._dicFocusItemDetail.ContainsKey(item.X))
                {
                    this._skeletonAnimation.AnimationName = _animationShowRaw;
                    this._TransformProgressBg.gameObject.SetActive(true);
                    this._AwakeTime = 0f;
                    this._timeMove = 1f;
                    this._ImageProgress.fillAmount = this._AwakeTime;
                    this._isProductMoveCenterCompele = true;
                    ShowTransportMaterialAnim();
                    base.Invoke("OutMaterialAnimEnd", 1f);
                    return;
                }
            }
            // A value of 1 marks a station whose product can be picked up.
            if (PlayerData.GetWorkItemIsSale(_postionIndex) == 1)
            {
                this._skeletonAnimation.AnimationName = _animationShowRaw;
                this._TransformProgressBg.gameObject.SetActive(true);
                this._AwakeTime = 0f;
                this._timeMove = 1f;
                this._ImageProgress.fillAmount = this._AwakeTime;
                this._isFucusItemMaterial = true;
                ShowNextAnimation();
                base.Invoke("GetProcessMaterial", 1f);
                return;
            }
        }
        MoveCenterPostion();
    }

    public void ShowGetRawMaterialAnim()
    {
        if (!_IsFucusItemRawmaterial)
        {
            return;
        }
        EventBus.Dispatch(this, GameEvents.GameEventType.AnimGetRaw, base.transform);
        base.Invoke("ShowGetRawMaterialAnim", 0.3f);
    }

    /// <summary>
    /// Ends the loading step: it fills the load, starts walking, and stops the pickup animation
    /// loop 0.3 s later.
    /// </summary>
    public void GetMaterialAnimEnd()
    {
        this._TransformProgressBg.gameObject.SetActive(false);
        GetRawMaterial();
        MoveCenterPostion();
        base.Invoke("StopGetRawMaterialAnim", 0.3f);
    }

    public void StopGetRawMaterialAnim()
    {
        _IsFucusItemRawmaterial = false;
    }

    /// <summary>
    /// Starts the loading animation and progress bar; it is reached from the staggered start or
    /// from the tutorial click.
    /// </summary>
    private void NKNNHNBAICM()
    {
        this._skeletonAnimation.AnimationName = _animationShowRaw;
        _IsFucusItemRawmaterial = true;
        ShowGetRawMaterialAnim();
        base.Invoke("GetMaterialAnimEnd", 1f);
    }

    public void GetRawMaterial()
    {
        _TranportLvItem = TransportLvConfigData.RawMaterialDelivery();
        _rawMetarialList = TransportLvConfigData.GetRawMetarialList();
        int num = TransportLvConfigData.GetCountRawMetarialWork();
        // The load is the delivery size times the number of raw material kinds; for example, 20 ×
        // 3 gives 60, keeping the delivery's exponent.
        _playerCash.SetValueExponentNormalized(this._TranportLvItem.Mantissa * num, _TranportLvItem.Exponent);
        this._TextCount.gameObject.SetActive(true);
        this._TextCount.text = this._playerCash.ToString();
    }

    /// <summary>
    /// Called when the back path ends: it clears the carried products and either reloads or, when
    /// the delivery is zero, goes straight back into walking.
    /// </summary>
    private void InitProductFirst()
    {
        this._postionIndex = 0;
        this._isRawmaterialCompeleMove = false;
        this._dicFocusItemDetail.Clear();
        this._TranportLvItem = TransportLvConfigData.RawMaterialDelivery();
        if (this._TranportLvItem.Mantissa <= 0D)
        {
            MoveCenterPostion();
        }
        else
        {
            this._skeletonAnimation.AnimationName = _animationShowRaw;
            this._TransformProgressBg.gameObject.SetActive(true);
            this._AwakeTime = 0f;
            this._timeMove = 1f;
            this._ImageProgress.fillAmount = this._AwakeTime;
            this._IsFucusItemRawmaterial = true;
            ShowGetRawMaterialAnim();
            base.Invoke("GetMaterialAnimEnd", 1f);
        }
    }

    /// <summary>
    /// After unloading, it may also pick up this station's product when the station sells one and
    /// has stock left; otherwise it keeps walking.
    /// </summary>
    public void OutMaterialAnimEnd()
    {
        this._TransformProgressBg.gameObject.SetActive(false);
        OutRawMaterial(this._postionIndex);
        this._isProductMoveCenterCompele = false;

        if (PlayerData.GetWorkItemIsSale(_postionIndex) == 1 && PlayerData.GetWorkItemMateria(_postionIndex).Mantissa > 0D)
        {
            this._skeletonAnimation.AnimationName = _animationShowRaw;
            this._TransformProgressBg.gameObject.SetActive(true);
            this._AwakeTime = 0f;
            this._timeMove = 1f;
            this._ImageProgress.fillAmount = this._AwakeTime;
            this._isFucusItemMaterial = true;
            ShowNextAnimation();
            base.Invoke("GetProcessMaterial", 1f);
        }
        else
        {
            this.MoveCenterPostion();
        }
    }

    /// <summary>
    /// Rebuilds the reversed back path with the current offset after WorkMaxLayer changes, using
    /// the same indexing as InitPathMove.
    /// </summary>
    public void RefreshBackPath()
    {
        this._pathsBack = new Vector3[PlayerData.WorkMaxLayer + 1];
        for (int j = 0; j <= PlayerData.WorkMaxLayer; j++)
        {
            this._pathsBack[PlayerData.WorkMaxLayer - j] = this._transformPos[j].localPosition + this._offsetPos;
        }
    }

    /// <summary>
    /// Takes as much of the station's product as the remaining capacity allows, saves the reduced
    /// stock, and works out how much to drop at each consuming station.
    /// </summary>
    public void GetProcessMaterial()
    {
        this._isFucusItemMaterial = false;
        this._TransformProgressBg.gameObject.SetActive(false);
        BigNumber workMateria = PlayerData.GetWorkItemMateria(this._postionIndex);
        int num = PlayerData.GetWorkItemId(this._postionIndex);
        PathPair focusItemDetail = new PathPair();
        if (this._dicFocusItemDetail.ContainsKey(num))
        {
            this._dicFocusItemDetail.TryGetValue(num, out focusItemDetail);
        }
        BigNumber atransportCapacity = TransportLvConfigData.GetTransportCapacity(PlayerData.TransportLevel);
        // The remaining capacity is the transport capacity minus what is already carried of this
        // product, stopping at zero.
        atransportCapacity.SpendClampZero(focusItemDetail.ForwardPath);
        BigNumber playerCash;
        // With a capacity of 100 and 30 already carried, 70 remains, so a stock of 50 yields 50.
        if (workMateria.IsGreaterThanSimple(atransportCapacity))
        {
            playerCash = new BigNumber(atransportCapacity.Mantissa, atransportCapacity.Exponent);
        }
        else
        {
            playerCash = new BigNumber(workMateria.Mantissa, workMateria.Exponent);
        }
        focusItemDetail.ForwardPath.AddBigNumberSmall(playerCash);
        workMateria.SpendClampZero(playerCash);
        PlayerData.SaveWorkItemMateria(this._postionIndex, workMateria.Mantissa, workMateria.Exponent);
        EventBus.Dispatch(this, GameEvents.GameEventType.ProcessMaterial, this._postionIndex);
        _playerCash.AddBigNumberSmall(playerCash);
        this._TextCount.gameObject.SetActive(true);
        this._TextCount.text = this._playerCash.ToString();
        int num2 = TransportLvConfigData.GetProcessedMetarialWork(num, this._postionIndex);
        if (num2 <= 0)
        {
            focusItemDetail.ReversePath.SetUnitlessNormalized(0D);
        }
        else
        {
            // Continuing that example, the carried product becomes 80; with a count of 4, each
            // consuming station then gets 20. A count of zero or less means no drops.
            focusItemDetail.ReversePath.SetValueExponentNormalized(focusItemDetail.ForwardPath.Mantissa / (double)num2, focusItemDetail.ForwardPath.Exponent);
        }
        // The entry is written back after the changes so that the dictionary holds the updated
        // pair.
        if (this._dicFocusItemDetail.ContainsKey(num))
        {
            this._dicFocusItemDetail[num] = focusItemDetail;
        }
        else
        {
            this._dicFocusItemDetail.Add(num, focusItemDetail);
        }
        MoveCenterPostion();
    }

    /// <summary>
    /// Destroying the collider allows only one click. During the tutorial, the click starts the
    /// first load and marks the step done.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        UnityEngine.Object.Destroy(base.GetComponent<BoxCollider>());
        if (!TutorialGuide.IsTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter))
        {
            NKNNHNBAICM();
            TutorialGuide.SetTutorialDone(this, TutorialSteps.TutorialStep.ClickTransporter, false);
        }
    }

    /// <summary>
    /// Cancels pending name-based Invokes so that none fire on a destroyed worker.
    /// </summary>
    public void OnDestroy()
    {
        base.CancelInvoke();
    }
}
