/*
 * Represents one grid node. It holds three pieces of data: a pool key set in the Inspector, a
 * column and row index pair, and a reference to item data tagged with this component's Unity
 * instance id. Many accessors return the same few fields under different names. Every setter
 * returns the component itself so calls can be chained. The virtual state hooks here do nothing
 * but return the component, leaving behaviour to subclasses. Each pool predicate compares the
 * configured key against one fixed key.
 */
using System;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

public class NodeComponent : MonoBehaviour
{
    /// <summary>
    /// Nothing in this class writes this key, so every pool predicate and the PoolKind,
    /// CurrentPoolKind and GetPoolId accessors reflect the prefab's configuration.
    /// </summary>
    [SerializeField] [Header("Config")] private PoolDefinitions.PoolKey _PoolId;

    /// <summary>
    /// Only Init, BindItemData and AssignItemData assign this. The level and exp accessors read it,
    /// so one of those methods should run before them.
    /// </summary>
    protected ItemNodeData ItemData;


    //Attribute
    private int _Id;
    /// <summary>
    /// Column index. The GetIndexX, ColumnNumber, ColumnSlot, ColumnCursor and ColumnIndexValue
    /// accessors all return it.
    /// </summary>
    private int _Xindex;
    /// <summary>
    /// Row index. Every Row... accessor and GetIndexY return it.
    /// </summary>
    private int _Yindex;

    public int RowNumber() => 
        _Yindex;
    
    public Vector3 WorldPosition() => 
        this.transform.position;

    /// <summary>
    /// MoveTo, SetPosition, TeleportTo and PlaceAt all set the world position immediately in this
    /// class.
    /// </summary>
    public virtual NodeComponent MoveTo(Vector3 position)
    {
        this.transform.position = position;
        return this;
    }

    public int ItemLevel() =>
        this.ItemData.Level;

    /// <summary>
    /// SetIndex, SetGridIndex and SetCoordinates behave identically: the first argument is the
    /// column, the second is the row, and neither is range-checked. For example, SetIndex(2, 5)
    /// makes ColumnSlot return 2 and RowNumber return 5.
    /// </summary>
    public NodeComponent SetIndex(int x, int y)
    {
        _Xindex = x;
        _Yindex = y;
        return this;
    }

    public virtual NodeComponent SetPosition(Vector3 position)
    {
        this.transform.position = position;
        return this;
    }

    /// <summary>
    /// Base no-op hook. It returns this so callers can chain calls whether or not a subclass
    /// overrides it.
    /// </summary>
    public virtual NodeComponent SetEnable() =>
        this;

    public virtual NodeComponent ClearState() =>
        this;

    public virtual bool IsPoolA()
    {
        // IsPoolA and IsPoolB both test for MatrixFinished.
        if (this._PoolId == PoolDefinitions.PoolKey.MatrixFinished) return true;
        return false;
    }

    public PoolDefinitions.PoolKey PoolKind() => 
        this._PoolId;

    public int RowIndex2() =>
        _Yindex;


    public NodeComponent SetGridIndex(int x, int y)
    {
        _Xindex = x;
        _Yindex = y;
        return this;
    }

    public int ColumnSlot() =>
        _Xindex;

    public virtual NodeComponent Activate()
    {
        return this;
    }

    public virtual bool IsPoolB()
    {
        if (this._PoolId == PoolDefinitions.PoolKey.MatrixFinished) return true;
        return false;
    }

    public virtual NodeComponent Deactivate()
    {
        return this;
    }

    public virtual NodeComponent Show()
        => this;

    public virtual bool IsPoolC()
    {
        if (this._PoolId == PoolDefinitions.PoolKey.TrashBlocker) return true;
        return false;
    }

    public virtual NodeComponent Hide()
    {
        return this;
    }

    public int GetIndexY() =>
        this._Yindex;

    public virtual NodeComponent SetDisable()
    {
        return this;
    }

    public PoolDefinitions.PoolKey CurrentPoolKind() => 
        this._PoolId;

    public virtual NodeComponent SetSelected(bool st)
        => this;

    public Vector3 CurrentPosition() => 
        this.transform.position;

    public virtual NodeComponent SetBusy(bool st) => this;

    public virtual NodeComponent Deselect()
        => this;

    public int RowValue() => 
        this._Yindex;

    public virtual NodeComponent Lock() => this;

    public virtual NodeComponent TouchBusy() => this;

    public int ColumnNumber() => 
        this._Xindex;

    public virtual NodeComponent BindItemData(ItemNodeData _nodeData)
    {
        this.ItemData = _nodeData;
        // Stores the component's own instance id, not an id from the item data, so GetId
        // identifies this object.
        this._Id = GetInstanceID();
        return this;
    }

    public virtual bool IsPoolD()
    {
        if (this._PoolId == PoolDefinitions.PoolKey.ResetButton) return true;
        return false;
    }

    public int RowSlot() => 
        _Yindex;

    public virtual NodeComponent TeleportTo(Vector3 position)
    {
        this.transform.position = position;
        return this;
    }

    public int RowOffset() =>
        _Yindex;

    public virtual NodeComponent Highlight() => this;

    public int LevelTotal() =>
        ItemData.Level;

    public virtual NodeComponent Unhighlight() => this;

    /// <summary>
    /// ExpValue, ExpTotal, ExpCurrent, GetExp and ExpAmount all return the same Exp field.
    /// </summary>
    public int ExpValue() =>
        this.ItemData.Exp;

    public int ExpTotal() =>
        this.ItemData.Exp;

    public virtual NodeComponent Select()
    {
        return this;
    }

    public int ColumnIndexValue() =>
        _Xindex;

    public int ExpCurrent() =>
        this.ItemData.Exp;

    public int RowPosition() =>
        _Yindex;

    public NodeComponent SetCoordinates(int i, int j)
    {
        _Xindex = i;
        _Yindex = j;
        return this;
    }

    public int GetExp() =>
        this.ItemData.Exp;

    public int ExpAmount() =>
        this.ItemData.Exp;

    public int LevelCurrent() =>
        ItemData.Level;

    public PoolDefinitions.PoolKey GetPoolId() => 
        _PoolId;

    public int ColumnCursor() =>
        _Xindex;

    public virtual NodeComponent AssignItemData(ItemNodeData _nodeData)
    {
        this.ItemData = _nodeData;
        this._Id = GetInstanceID();
        return this;
    }

    public int GetIndexX() =>
        _Xindex;

    public int GetLevel() =>
        this.ItemData.Level;

    public int RowCursor() =>
        _Yindex;

    public virtual bool IsPoolE()
    {
        if (this._PoolId == PoolDefinitions.PoolKey.UnVisible) return true;
        return false;
    }

    public int RowMarker() =>
        _Yindex;

    public int GetId() => 
        this._Id;

    public virtual bool IsBusy()
    {
        // Inverted sense compared with the other predicates: this is true for every pool key
        // except Trash.
        if (this._PoolId == PoolDefinitions.PoolKey.Trash) return false;
        return true;
    }

    /// <summary>
    /// Performs the same two assignments as BindItemData and AssignItemData. Calling it again
    /// replaces the previous item data, and the id stays the same.
    /// </summary>
    public virtual NodeComponent Init(ItemNodeData _nodeData)
    {
        this.ItemData = _nodeData;
        this._Id = GetInstanceID();
        return this;
    }

    public virtual bool IsPoolF()
    {
        if (this._PoolId == PoolDefinitions.PoolKey.ChangeBreadMachine) return true;
        return false;
    }

    public Vector3 GetPosition() => 
        this.transform.position;

    public virtual NodeComponent PlaceAt(Vector3 position)
    {
        this.transform.position = position;
        return this;
    }

    /// <summary>
    /// LevelValue, GetLevel, LevelCurrent, LevelTotal and ItemLevel all read the same Level field.
    /// </summary>
    public int LevelValue() =>
        ItemData.Level;
}
