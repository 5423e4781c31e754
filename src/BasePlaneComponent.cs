/*
 * Drives one grid node that shows an item sprite chosen by the item's level and may carry a moving
 * plane. Most methods are thin variants of a few patterns. Sprite-refresh methods pick a sprite
 * through one of four ItemNodeImage lookups, cache the transform and forward the data to a base
 * binding call. Show and hide methods toggle the renderer before a base state call, and busy
 * methods mirror a flag before forwarding. Setter methods store a BasePlaneMoving, which TouchBusy
 * and the ReturnPlaneToNode methods later consume, report to GameManager and PlayerData, and
 * clear, so an attached plane is handed back at most once per attach.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;

public class BasePlaneComponent : NodeComponent
{
    /// <summary>
    /// Supplies the level-to-sprite lookups; when unassigned, every refresh method leaves the
    /// current sprite unchanged but still runs its base call.
    /// </summary>
    [SerializeField] [Header("Data")] private ItemNodeImage _ItemNodeImage;


    /// <summary>
    /// Renderer whose sprite and enabled flag the refresh and show/hide methods change; each of
    /// them checks it for null first, so a node without one still gets its base state calls.
    /// </summary>
    [SerializeField] [Header("Renderer")] private SpriteRenderer _RendererItem;
    /// <summary>
    /// Cached transform of this GameObject, filled lazily by the first refresh, Init or
    /// AssignItemData call.
    /// </summary>
    private Transform _transform;

    /// <summary>
    /// Plane currently attached to this node; set by any of the seven setter methods, where the
    /// last call wins, and cleared to null by TouchBusy and every ReturnPlaneToNode method.
    /// </summary>
    private BasePlaneMoving _basePlaneMoving;


    /// <summary>
    /// Local busy flag read by IsBusy, GetBusyState and ReadBusyState; written by SetBusy and every
    /// ApplyBusy method, including those that forward to base.SetSelected, so selecting a node
    /// through them also marks it busy here.
    /// </summary>
    private bool _busy;

    public bool GetBusyState()
    {
        return _busy;
    }

    public override bool IsBusy()
    {
        return _busy;
    }

    /// <summary>
    /// Refreshes the sprite with FetchSpriteForLevelFromSecond, then calls base.Init directly,
    /// which skips this class's Init override and so does not repeat the lookup with
    /// ResolveSpriteByLevelValue.
    /// </summary>
    public NodeComponent RefreshSpriteInit(ItemNodeData ItemNodeData)
    {

        // All three references must be non-null for the sprite to change; a null ItemNodeData
        // still reaches the base call below, so the base class decides what null data means.
        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        // ReferenceEquals bypasses UnityEngine.Object's overloaded equality, so only a
        // never-assigned field is filled; a reference to a destroyed transform is kept as it is.
        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.Init(ItemNodeData);
    }

    /// <summary>
    /// The refresh methods differ only in which lookup and which base binding they combine; this
    /// one pairs ResolveSpriteByLevelValue with base.BindItemData.
    /// </summary>
    public NodeComponent RefreshSpriteAndForward(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.ResolveSpriteByLevelValue(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.BindItemData(ItemNodeData);
    }

    /// <summary>
    /// Pairs FindSpriteByLevel with base.AssignItemData, which is the NodeComponent version rather
    /// than the override further down, so that override's sprite lookup and BindItemData forwarding
    /// do not run here.
    /// </summary>
    public NodeComponent RefreshSpriteAndRelay(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FindSpriteByLevel(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.AssignItemData(ItemNodeData);
    }

    public NodeComponent RefreshSpriteAndPassOn(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.AssignItemData(ItemNodeData);
    }

    /// <summary>
    /// Releases the attached plane: stops it, hands it with a column/row pair to GameManager,
    /// lowers the active count through DecreaseBaseActive and records -1 for a cell in PlayerData.
    /// With no plane attached it only clears the field and returns this.
    /// </summary>
    public NodeComponent ReturnPlaneToNodeFromStop()
    {
        if (_basePlaneMoving != null)
        {
            _basePlaneMoving.Stop();

            // The GameManager call runs while _basePlaneMoving is still set, because the field is
            // cleared only after this block.
            Singleton<GameManager>.Instance.SetItemBackToNode(ColumnIndexValue(), RowOffset(), _basePlaneMoving, this);
            Singleton<GameManager>.Instance.DecreaseBaseActive();

            PlayerData.SaveItemMoving(-1, GetIndexX(), RowIndex2());
        }

        // Cleared even when no plane was attached, so repeated calls do nothing beyond returning
        // this.
        _basePlaneMoving = null;
        return this;
    }

    /// <summary>
    /// Sets the local busy flag from the selection value and returns whatever base.SetSelected
    /// returns, so IsBusy follows selection after this call.
    /// </summary>
    public NodeComponent ApplyBusyAndSync(bool busy)
    {
        _busy = busy;
        return base.SetSelected(busy);
    }

    public NodeComponent RefreshSpriteAndChain(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.AssignItemData(ItemNodeData);
    }

    public NodeComponent RefreshSpriteAndStart(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.ResolveSpriteByLevelValue(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.Init(ItemNodeData);
    }

    /// <summary>
    /// Hides the sprite before base.Unhighlight; ShowRendererAndStop and ShowRendererAndHalt pair
    /// the same base call with a visible sprite.
    /// </summary>
    public NodeComponent HideRendererAndStop()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.Unhighlight();
    }

    public NodeComponent ApplyBusyAndSetBusy(bool busy)
    {
        _busy = busy;
        return base.SetBusy(busy);
    }

    /// <summary>
    /// Release variant that removes the plane through ForwardRemoveC instead of Stop and lowers the
    /// count through MinusBaseActive; otherwise it follows ReturnPlaneToNodeFromStop, including
    /// clearing the field.
    /// </summary>
    public NodeComponent ReturnPlaneToNodeMinusActive()
    {
        if (_basePlaneMoving != null)
        {
            _basePlaneMoving.ForwardRemoveC();

            Singleton<GameManager>.Instance.SetItemBackToNode(GetIndexX(), RowMarker(), _basePlaneMoving, this);
            Singleton<GameManager>.Instance.MinusBaseActive();

            PlayerData.SaveItemMoving(-1, ColumnSlot(), RowMarker());
        }

        _basePlaneMoving = null;
        return this;
    }

    /// <summary>
    /// Stores the plane without touching GameManager, the busy flag or PlayerData; a plane set here
    /// is released only by TouchBusy or a ReturnPlaneToNode method.
    /// </summary>
    public void SetPlaneMoving(BasePlaneMoving planeMoving)
    {
        _basePlaneMoving = planeMoving;
    }

    public NodeComponent HideRendererAndEnable()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.SetEnable();
    }

    public NodeComponent HideRendererAndNotify()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.Lock();
    }

    public NodeComponent HideRendererAndDisable()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.SetDisable();
    }

    /// <summary>
    /// Release variant using ForwardRemoveB and DecreaseBaseActive, with its own pair of coordinate
    /// helpers for each call.
    /// </summary>
    public NodeComponent ReturnPlaneToNodeRestore()
    {
        if (_basePlaneMoving != null)
        {
            _basePlaneMoving.ForwardRemoveB();

            Singleton<GameManager>.Instance.SetItemBackToNode(ColumnSlot(), RowPosition(), _basePlaneMoving, this);
            Singleton<GameManager>.Instance.DecreaseBaseActive();

            PlayerData.SaveItemMoving(-1, GetIndexX(), RowCursor());
        }

        _basePlaneMoving = null;
        return this;
    }

    public NodeComponent ShowRendererAndStop()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = true;
        }

        return base.Unhighlight();
    }

    public NodeComponent RefreshSpriteAndProceed(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.ResolveSpriteByLevelValue(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.BindItemData(ItemNodeData);
    }

    public NodeComponent RefreshSpriteAndBegin(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FindSpriteByLevel(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.Init(ItemNodeData);
    }

    public NodeComponent ShowRendererAndFinish()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = true;
        }

        return base.ClearState();
    }

    public NodeComponent ShowRendererAndNotify()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = true;
        }

        return base.Lock();
    }

    public NodeComponent ShowRendererAndHalt()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = true;
        }

        return base.Unhighlight();
    }

    public NodeComponent RefreshSpriteAndContinue(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.BindItemData(ItemNodeData);
    }

    public NodeComponent ApplyBusyAndForward(bool busy)
    {
        _busy = busy;
        return base.SetSelected(busy);
    }

    public void AssignPlaneMoving(BasePlaneMoving planeMoving)
    {
        _basePlaneMoving = planeMoving;
    }

    public NodeComponent RefreshSpriteAndReset(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.Init(ItemNodeData);
    }

    public NodeComponent ApplyBusyAndAwait(bool busy)
    {
        _busy = busy;
        return base.SetBusy(busy);
    }

    /// <summary>
    /// Override reached by any Init call made through a NodeComponent reference; it always uses
    /// ResolveSpriteByLevelValue, so a different lookup needs one of the RefreshSprite methods.
    /// </summary>
    public override NodeComponent Init(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.ResolveSpriteByLevelValue(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.Init(ItemNodeData);
    }

    public bool ReadBusyState()
    {
        return _busy;
    }

    public NodeComponent HideRendererAndPause()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.Deselect();
    }

    public NodeComponent RefreshSpriteAndAdvance(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.AssignItemData(ItemNodeData);
    }

    /// <summary>
    /// Shows the sprite and calls base.Activate; ShowRendererAndResume does the same.
    /// </summary>
    public NodeComponent ShowRendererAndComplete()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = true;
        }

        return base.Activate();
    }

    public NodeComponent HideRendererAndTurnOff()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.SetDisable();
    }

    /// <summary>
    /// Override of AssignItemData that picks the sprite with FindSpriteByLevel and then forwards to
    /// base.BindItemData rather than base.AssignItemData.
    /// </summary>
    public override NodeComponent AssignItemData(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FindSpriteByLevel(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.BindItemData(ItemNodeData);
    }

    public NodeComponent ApplyBusyAndRelease(bool busy)
    {
        _busy = busy;
        return base.SetBusy(busy);
    }

    /// <summary>
    /// Hides the sprite before base.ClearState; ShowRendererAndFinish pairs the same base call with
    /// a visible sprite.
    /// </summary>
    public NodeComponent HideRendererAndFinish()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.ClearState();
    }

    /// <summary>
    /// Release variant using ForwardRemoveK and MinusBaseActive.
    /// </summary>
    public NodeComponent ReturnPlaneToNodeDrop()
    {
        if (_basePlaneMoving != null)
        {
            _basePlaneMoving.ForwardRemoveK();

            Singleton<GameManager>.Instance.SetItemBackToNode(ColumnSlot(), GetIndexY(), _basePlaneMoving, this);
            Singleton<GameManager>.Instance.MinusBaseActive();

            PlayerData.SaveItemMoving(-1, ColumnNumber(), RowOffset());
        }

        _basePlaneMoving = null;
        return this;
    }

    public NodeComponent ApplyBusyAndChain(bool busy)
    {
        _busy = busy;
        return base.SetSelected(busy);
    }

    /// <summary>
    /// Release variant using ForwardRemoveJ and DecreaseBaseActive.
    /// </summary>
    public NodeComponent ReturnPlaneToNodeHalt()
    {
        if (_basePlaneMoving != null)
        {
            _basePlaneMoving.ForwardRemoveJ();

            Singleton<GameManager>.Instance.SetItemBackToNode(GetIndexX(), RowSlot(), _basePlaneMoving, this);
            Singleton<GameManager>.Instance.DecreaseBaseActive();

            PlayerData.SaveItemMoving(-1, ColumnIndexValue(), RowCursor());
        }

        _basePlaneMoving = null;
        return this;
    }

    public void BindPlaneMoving(BasePlaneMoving planeMoving)
    {
        _basePlaneMoving = planeMoving;
    }

    public void AttachPlaneMoving(BasePlaneMoving planeMoving)
    {
        _basePlaneMoving = planeMoving;
    }

    /// <summary>
    /// Override reached through any TouchBusy call: it stops an attached plane, passes GetIndexX
    /// and GetIndexY to both GameManager and PlayerData, then clears the field, so touching a node
    /// with no plane only returns this.
    /// </summary>
    public override NodeComponent TouchBusy()
    {
        if (_basePlaneMoving != null)
        {
            _basePlaneMoving.Stop();
            Singleton<GameManager>.Instance.SetItemBackToNode(GetIndexX(), GetIndexY(), _basePlaneMoving, this);
            Singleton<GameManager>.Instance.MinusBaseActive();

            PlayerData.SaveItemMoving(-1, GetIndexX(), GetIndexY());
        }

        _basePlaneMoving = null;
        return this;
    }

    public NodeComponent ShowRendererAndResume()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = true;
        }

        return base.Activate();
    }

    /// <summary>
    /// Keeps the renderer in step with the base enable state: disabling hides the sprite, and
    /// SetEnable below shows it again.
    /// </summary>
    public override NodeComponent SetDisable()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.SetDisable();
    }

    public NodeComponent ApplyBusyAndLock(bool busy)
    {
        _busy = busy;
        return base.SetBusy(busy);
    }

    public override NodeComponent SetEnable()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = true;
        }

        return base.SetEnable();
    }

    public NodeComponent RefreshSpriteAndInitialize(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.ResolveSpriteByLevelValue(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.Init(ItemNodeData);
    }

    public NodeComponent ApplyBusyAndWait(bool busy)
    {
        _busy = busy;
        return base.SetBusy(busy);
    }

    public void LinkPlaneMoving(BasePlaneMoving planeMoving)
    {
        _basePlaneMoving = planeMoving;
    }

    public void ReplacePlaneMoving(BasePlaneMoving planeMoving)
    {
        _basePlaneMoving = planeMoving;
    }

    public NodeComponent RefreshSpriteAndHandOff(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.AssignItemData(ItemNodeData);
    }

    public void AdoptPlaneMoving(BasePlaneMoving planeMoving)
    {
        _basePlaneMoving = planeMoving;
    }

    /// <summary>
    /// Overrides the base SetBusy so the local flag equals the value last passed through any
    /// SetBusy path, including calls made through a NodeComponent reference.
    /// </summary>
    public override NodeComponent SetBusy(bool busy)
    {
        _busy = busy;
        return base.SetBusy(busy);
    }

    /// <summary>
    /// Locking hides the sprite, whereas ShowRendererAndNotify locks while keeping it visible.
    /// </summary>
    public override NodeComponent Lock()
    {
        if (_RendererItem != null)
        {
            _RendererItem.enabled = false;
        }

        return base.Lock();
    }

    public NodeComponent RefreshSpriteAndSetUp(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.FetchSpriteForLevelFromSecond(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.Init(ItemNodeData);
    }

    /// <summary>
    /// Only method using the GetSpriteForLevel lookup; like the others it forwards to
    /// base.BindItemData whether or not the sprite changed.
    /// </summary>
    public NodeComponent RefreshSpriteAndRun(ItemNodeData ItemNodeData)
    {

        if (_RendererItem != null && _ItemNodeImage != null && ItemNodeData != null)
        {
            _RendererItem.sprite = _ItemNodeImage.GetSpriteForLevel(ItemNodeData.Level);
        }

        if (ReferenceEquals(_transform, null))
        {
            _transform = gameObject.transform;
        }

        return base.BindItemData(ItemNodeData);
    }
}
