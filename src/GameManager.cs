using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// The merge board. Items sit on a grid of nodes; two of the same level dragged together merge into
/// the next level, and an item dropped on the start line leaves its node to run laps and earn until
/// its node is tapped. Shop buys, bonuses, the wheel and the touch box drop closed boxes onto free
/// nodes, which open on a tap. Each cell is saved in PlayerData by its x and y index: ItemStatic
/// holds the level parked there (-1 when empty), ItemMoving the level out on the line (-1 when
/// none), and TotalItemMoving how many are out.
/// </summary>
public class GameManager : Singleton<GameManager>
{
    [Header("Grid")] [SerializeField] private Transform _TransformGrid;
    [Header("Grid")] [SerializeField] private int _Columns = 4;
    [Header("Grid")] [SerializeField] private int _Rows = 3;
    [Header("Grid")] [SerializeField] private float _NodeWidth = 1.6f;
    [Header("Grid")] [SerializeField] private float _NodeHeight = 1.6f;

    [Header("Prefab")] [SerializeField] private BasePlaneComponent _BaseNode;
    [Header("Prefab")] [SerializeField] private BasePlaneMoving _PlaneMoving;
    [Header("Prefab")] [SerializeField] private Transform _BoxItem;

    [Header("Line")] [SerializeField] private Transform _TransformStartLine;
    [Header("Line")] [SerializeField] private Transform _TransformEndLine;

    [Header("Hud")] [SerializeField] private Transform _TransformShop;
    [Header("Hud")] [SerializeField] private Transform _TransformCoins;

    [Header("Fx")] [SerializeField] private ParticleSystem _FxExploseGold;

    [Header("Data")] [SerializeField] private ItemNodeGroupData _ItemNodeGroupData;
    [Header("Data")] [SerializeField] private ItemNodeImage _ItemNodeImage;
    [Header("Data")] [SerializeField] private LevelData _LevelData;


    // Cells are indexed y * _Columns + x.
    private int[] _Levels;
    private bool[] _Moving;
    private BasePlaneComponent[] _Nodes;
    private BasePlaneMoving[] _Planes;
    private Transform[] _Boxes;
    private readonly List<int> _FreeList = new List<int>();

    private int _MaxBaseActive;
    private int _BaseActive;

    // The merge waiting on the super-merge offer: the dragged cell and the cell it was dropped on.
    private int _PendingFrom = -1;
    private int _PendingTo = -1;

    private Camera _MainCamera;
    private int _PressIndex = -1;
    private int _DragIndex = -1;


    protected override void Awake()
    {
        base.Awake();
        // The cells are read here so that the free-cell checks answer before Start has built the
        // nodes.
        LoadCells();
    }

    private void Start()
    {
        _MainCamera = Camera.main;
        // The same order as GameActionManager.LevelUp, which calls these again on every level.
        InstanceBaseActive();
        InstanceBase();
        UpdateBaseActiveForEarning();
        UpdateFreeList();
    }

    #region Grid

    private void LoadCells()
    {
        int count = _Columns * _Rows;
        _Levels = new int[count];
        _Moving = new bool[count];
        _Nodes = new BasePlaneComponent[count];
        _Planes = new BasePlaneMoving[count];
        _Boxes = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            int x = i % _Columns;
            int y = i / _Columns;
            int level = PlayerData.GetItemStatic(x, y);
            int movingLevel = PlayerData.GetItemMoving(x, y);
            _Moving[i] = movingLevel >= 0;
            _Levels[i] = (level < 0 && _Moving[i]) ? movingLevel : level;
        }
    }

    /// <summary>
    /// How many items may be out on the line at once, from the player's level.
    /// </summary>
    public void InstanceBaseActive()
    {
        _MaxBaseActive = _LevelData.GatherMaxItemInPlay(PlayerData.Level);
    }

    /// <summary>
    /// Builds the nodes not built yet and shows each cell's item.
    /// </summary>
    public void InstanceBase()
    {
        for (int i = 0; i < _Nodes.Length; i++)
        {
            if (_Nodes[i] == null)
            {
                BasePlaneComponent node = Instantiate(_BaseNode, _TransformGrid);
                node.SetIndex(i % _Columns, i / _Columns);
                node.transform.position = GetCellPosition(i);
                _Nodes[i] = node;
            }
            RefreshNode(i);
        }
    }

    /// <summary>
    /// Puts back on the line every item saved as out there that has no runner yet (after a restart),
    /// and recounts the items out.
    /// </summary>
    public void UpdateBaseActiveForEarning()
    {
        _BaseActive = 0;
        for (int i = 0; i < _Levels.Length; i++)
        {
            if (!_Moving[i])
            {
                continue;
            }
            if (_Planes[i] == null)
            {
                StartPlane(i);
            }
            _BaseActive++;
        }
        PlayerData.SaveTotalItemMoving(_BaseActive);
    }

    /// <summary>
    /// Cells with no item.
    /// </summary>
    public void UpdateFreeList()
    {
        _FreeList.Clear();
        for (int i = 0; i < _Levels.Length; i++)
        {
            if (_Levels[i] < 0)
            {
                _FreeList.Add(i);
            }
        }
    }

    public bool IsFreeIndexGrid()
    {
        UpdateFreeList();
        return _FreeList.Count > 0;
    }

    private Vector3 GetCellPosition(int index)
    {
        float x = (index % _Columns - (_Columns - 1) * 0.5f) * _NodeWidth;
        float y = ((_Rows - 1) * 0.5f - index / _Columns) * _NodeHeight;
        return _TransformGrid.position + new Vector3(x, y, 0f);
    }

    private void RefreshNode(int index)
    {
        BasePlaneComponent node = _Nodes[index];
        if (node == null)
        {
            return;
        }
        if (_Levels[index] < 0)
        {
            node.SetBusy(false);
            node.SetDisable();
            return;
        }
        node.Init(GetNodeData(_Levels[index]));
        node.SetBusy(_Moving[index]);
        // A closed box hides the item under it.
        if (_Boxes[index] != null)
        {
            node.Lock();
        }
        else
        {
            node.SetEnable();
        }
    }

    private void SaveCell(int index)
    {
        PlayerData.SaveItemStatic(_Levels[index], index % _Columns, index / _Columns);
    }

    private ItemNodeData GetNodeData(int level)
    {
        return _ItemNodeGroupData.FindLevelNodeOrNull(level);
    }

    /// <summary>
    /// A cell the player may merge or send out: an item, not boxed, not out, not in a waiting merge.
    /// </summary>
    private bool IsFreeItem(int index)
    {
        return _Levels[index] >= 0 && _Boxes[index] == null && !_Moving[index] && index != _PendingFrom && index != _PendingTo;
    }

    #endregion

    #region Boxes

    /// <summary>
    /// Drops a closed box holding an item of this level onto a random free cell.
    /// </summary>
    public void SetBoxReward(int level)
    {
        UpdateFreeList();
        if (_FreeList.Count == 0)
        {
            Singleton<ApplicationManager>.Instance.AlertNoMorePark();
            return;
        }
        int index = _FreeList[Random.Range(0, _FreeList.Count)];
        _Levels[index] = level;
        SaveCell(index);
        if (_Nodes[index] != null)
        {
            _Boxes[index] = Instantiate(_BoxItem, _Nodes[index].transform);
            _Boxes[index].position = GetCellPosition(index);
            FxAppear(_Boxes[index]);
        }
        RefreshNode(index);
        UpdateFreeList();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxAppear);
    }

    /// <summary>
    /// The bonus and wheel reward: a box from the reward table for the player's level.
    /// </summary>
    public void SetRandomReward()
    {
        SetBoxReward(Singleton<ApplicationManager>.Instance.GetRandomItemReward());
    }

    /// <summary>
    /// The touch box on the hud: a box from the touch-box table for the player's level.
    /// </summary>
    public void SetRandomTouchBoxReward()
    {
        SetBoxReward(Singleton<ApplicationManager>.Instance.GetRandomItemTouchBox());
    }

    public void ForceUnlockAllBoxes()
    {
        for (int i = 0; i < _Boxes.Length; i++)
        {
            if (_Boxes[i] != null)
            {
                OpenBox(i);
            }
        }
    }

    private void OpenBox(int index)
    {
        Transform box = _Boxes[index];
        _Boxes[index] = null;
        box.DOKill();
        Destroy(box.gameObject);
        RefreshNode(index);
        FxAppear(_Nodes[index].transform);
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.BoxOpen);
    }

    #endregion

    #region Merge

    private int GetMaxLevel()
    {
        return _ItemNodeGroupData.GreatestLevel();
    }

    /// <summary>
    /// Two free items of one level below the highest: every such merge is offered the super merge
    /// (no line of the game says which merges are), and waits on the offer's close.
    /// </summary>
    private void Merge(int from, int to)
    {
        _PendingFrom = from;
        _PendingTo = to;
        Singleton<SuperMergeManager>.Instance.MergeItemLevel(_Levels[to]);
    }

    /// <summary>
    /// The super-merge offer's close: finishes the waiting merge into the next level on the target
    /// cell, frees the dragged one, and brings the merged item's experience to the hud.
    /// </summary>
    public void NormalMerge()
    {
        int from = _PendingFrom;
        int to = _PendingTo;
        _PendingFrom = -1;
        _PendingTo = -1;
        if (to < 0)
        {
            return;
        }
        int level = _Levels[to] + 1;
        _Levels[from] = -1;
        _Levels[to] = level;
        SaveCell(from);
        SaveCell(to);
        UpdateFreeList();
        AnalyticsTracker.PlaySound(this, AudioDefinitions.SoundEvent.MergeCompleted);
        Transform source = _Nodes[from].transform;
        Transform target = _Nodes[to].transform;
        Singleton<MainGameManager>.Instance.FxMergeTwo(target.localPosition, source, target, () =>
        {
            source.position = GetCellPosition(from);
            RefreshNode(from);
            RefreshNode(to);
            Singleton<MainGameManager>.Instance.FxStarsExp(target.position, Singleton<UIGameManager>.Instance.GetPositionHubExp(),
                () => Singleton<GameActionManager>.Instance.SetExp(GetNodeData(level).Exp));
        });
        // A level never reached before is saved and shown by the unlock pop-up.
        if (level > PlayerData.LevelUnlocked)
        {
            Singleton<MainGameManager>.Instance.SetUnlockHighItem(level);
        }
    }

    #endregion

    #region Line

    /// <summary>
    /// Sends the item out on the line while fewer than the level allows are out; it keeps its
    /// cell, busy until the node is tapped.
    /// </summary>
    private void LaunchItem(int index)
    {
        if (_BaseActive >= _MaxBaseActive)
        {
            return;
        }
        _Moving[index] = true;
        PlayerData.SaveItemMoving(_Levels[index], index % _Columns, index / _Columns);
        StartPlane(index);
        _BaseActive++;
        PlayerData.SaveTotalItemMoving(_BaseActive);
        RefreshNode(index);
    }

    private void StartPlane(int index)
    {
        int level = _Levels[index];
        BasePlaneMoving plane = Instantiate(_PlaneMoving, transform);
        plane.SetItemData(GetNodeData(level), _ItemNodeImage.ResolveSpriteByLevelValue(level));
        plane.Register(-1);
        _Planes[index] = plane;
        _Nodes[index].SetPlaneMoving(plane);
        _Nodes[index].SetBusy(true);
    }

    /// <summary>
    /// Called by a node once it has stopped its runner: the runner is removed and the item shows
    /// on its node again. The node saves the cell and lowers the count itself.
    /// </summary>
    public void SetItemBackToNode(int x, int y, BasePlaneMoving planeMoving, BasePlaneComponent node)
    {
        int index = y * _Columns + x;
        _Moving[index] = false;
        _Planes[index] = null;
        planeMoving.DisableFx();
        planeMoving.GetTransform().DOKill();
        Destroy(planeMoving.gameObject);
        node.SetBusy(false);
        node.SetEnable();
        if (Singleton<MainGameManager>.Instance != null)
        {
            Singleton<MainGameManager>.Instance.FxPutNode(node.transform, null);
        }
    }

    public void DecreaseBaseActive()
    {
        _BaseActive = Mathf.Max(0, _BaseActive - 1);
        PlayerData.SaveTotalItemMoving(_BaseActive);
    }

    public void MinusBaseActive()
    {
        DecreaseBaseActive();
    }

    #endregion

    #region Positions

    public Vector3 GetPositionStartLine()
    {
        return _TransformStartLine.position;
    }

    public Vector3 GetPositionEndLine()
    {
        return _TransformEndLine.position;
    }

    public Vector3 GetPositionShop()
    {
        return _TransformShop.position;
    }

    /// <summary>
    /// The first item that could be dragged, or VectorConstants.MaxBounds when there is none.
    /// </summary>
    public Vector3 GetPositionFreeItemNode()
    {
        for (int i = 0; i < _Levels.Length; i++)
        {
            if (IsFreeItem(i))
            {
                return GetCellPosition(i);
            }
        }
        return VectorConstants.MaxBounds;
    }

    /// <summary>
    /// The first node whose item is out on the line, or VectorConstants.MaxBounds.
    /// </summary>
    public Vector3 GetPositionBusyItemNode()
    {
        for (int i = 0; i < _Levels.Length; i++)
        {
            if (_Moving[i])
            {
                return GetCellPosition(i);
            }
        }
        return VectorConstants.MaxBounds;
    }

    /// <summary>
    /// Two free items of the same level, picked at random among such pairs, for the merge hint;
    /// empty when there is no pair.
    /// </summary>
    public List<Vector3> GetRandomFreeToUseItemNode()
    {
        List<int> pairs = new List<int>();
        for (int i = 0; i < _Levels.Length; i++)
        {
            for (int j = i + 1; j < _Levels.Length; j++)
            {
                if (IsFreeItem(i) && IsFreeItem(j) && _Levels[i] == _Levels[j] && _Levels[i] < GetMaxLevel())
                {
                    pairs.Add(i * _Levels.Length + j);
                }
            }
        }
        List<Vector3> result = new List<Vector3>();
        if (pairs.Count > 0)
        {
            int pair = pairs[Random.Range(0, pairs.Count)];
            result.Add(GetCellPosition(pair / _Levels.Length));
            result.Add(GetCellPosition(pair % _Levels.Length));
        }
        return result;
    }

    #endregion

    #region FX

    public void ShakeEndLine()
    {
        Punch(_TransformEndLine);
    }

    public void ShakeCoins()
    {
        Punch(_TransformCoins);
    }

    public void FxExploseGold()
    {
        _FxExploseGold.Play();
    }

    public void FxDisplayGold(Vector3 pos, string str)
    {
        Singleton<MainGameManager>.Instance.FxDisplayGold(pos, str);
    }

    private void Punch(Transform target)
    {
        target.DOComplete(true);
        target.localScale = Vector3.one;
        target.DOScale(1.1f, 0.08f).OnComplete(() => target.DOScale(1f, 0.08f));
    }

    private void FxAppear(Transform target)
    {
        if (Singleton<MainGameManager>.Instance != null)
        {
            Singleton<MainGameManager>.Instance.FxAppear(target, null);
        }
    }

    #endregion

    #region Input

    /// <summary>
    /// The pointer on the board: a tap opens a closed box or calls an item back from the line; a
    /// free item dragged onto the start line goes out, and onto a free item of its level merges.
    /// </summary>
    private void Update()
    {
        if (Input.GetMouseButtonDown(0) && !Singleton<ApplicationManager>.Instance.IsDialogEnable && _PendingTo < 0)
        {
            _PressIndex = FindCell(GetPointerPosition());
            _DragIndex = _PressIndex >= 0 && IsFreeItem(_PressIndex) ? _PressIndex : -1;
        }
        if (_DragIndex >= 0)
        {
            _Nodes[_DragIndex].transform.position = GetPointerPosition();
        }
        if (Input.GetMouseButtonUp(0) && _PressIndex >= 0)
        {
            OnPointerUp(GetPointerPosition());
        }
    }

    private void OnPointerUp(Vector3 position)
    {
        int pressed = _PressIndex;
        int dragged = _DragIndex;
        _PressIndex = -1;
        _DragIndex = -1;
        if (dragged >= 0)
        {
            _Nodes[dragged].transform.position = GetCellPosition(dragged);
        }
        int target = FindCell(position);
        if (target == pressed)
        {
            if (_Boxes[pressed] != null)
            {
                OpenBox(pressed);
            }
            else if (_Moving[pressed])
            {
                _Nodes[pressed].TouchBusy();
            }
        }
        else if (dragged >= 0 && IsNear(position, _TransformStartLine.position, _NodeWidth * 0.5f))
        {
            LaunchItem(dragged);
        }
        else if (dragged >= 0 && target >= 0 && IsFreeItem(target) && _Levels[target] == _Levels[dragged] && _Levels[target] < GetMaxLevel())
        {
            Merge(dragged, target);
        }
    }

    private Vector3 GetPointerPosition()
    {
        Vector3 position = _MainCamera.ScreenToWorldPoint(Input.mousePosition);
        position.z = 0f;
        return position;
    }

    private int FindCell(Vector3 position)
    {
        for (int i = 0; i < _Levels.Length; i++)
        {
            if (IsNear(position, GetCellPosition(i), Mathf.Min(_NodeWidth, _NodeHeight) * 0.5f))
            {
                return i;
            }
        }
        return -1;
    }

    private static bool IsNear(Vector3 a, Vector3 b, float distance)
    {
        float dx = a.x - b.x;
        float dy = a.y - b.y;
        return dx * dx + dy * dy <= distance * distance;
    }

    #endregion
}
