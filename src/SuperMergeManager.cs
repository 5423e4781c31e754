/*
 * Shows a merge popup with the sprite for a given item level, and opens or closes it while
 * registering it with ApplicationManager through SetDialog and UnSetDialog.
 */
using UnityEngine;
using DG.Tweening;

public class SuperMergeManager : Singleton<SuperMergeManager>, IHudController
{
    [Header("UI")]
    [SerializeField]
    private UISuperMergeManager mUI_superMergeMgr;

    [Header("Data")]
    [SerializeField]
    private ItemNodeImage _ItemNodeImages;

    [Header("Data")]
    [SerializeField]
    private ItemShopDetail _ItemShopDetail;

    /// <summary>
    /// Initialises the UI with the level's sprite before showing it; this path enables the UI
    /// directly and skips the SetDialog call that EnableHud makes.
    /// </summary>
    public void MergeItemLevel(int level)
    {
        Sprite itemSprite = _ItemNodeImages.ResolveSpriteByLevelValue(level);
        mUI_superMergeMgr.Init(itemSprite);
        mUI_superMergeMgr.EnableHud();
    }

    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        mUI_superMergeMgr.EnableHud();
    }

    /// <summary>
    /// Reverses EnableHud by unregistering from ApplicationManager before closing the UI.
    /// </summary>
    public void DisableHud()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        mUI_superMergeMgr.Close();
    }
}
