/*
 * Drives an unlock dialog through three kinds of public method. Opening methods pass this object
 * to ApplicationManager.SetDialog and enable the UIUnlockManager HUD. Level methods look up a node
 * name, a sprite and two floats for a level value, hand them with a lastCar flag to
 * UIUnlockManager.Init, and save the value under the AmmountCar PlayerPrefs key. Closing methods
 * call UnSetDialog, close the UI and compare that saved value with a threshold before calling a
 * RateScript method. That key is the only shared state, so a level method must run before a
 * closing method for the check to see the current level.
 */
using DG.Tweening;
using EasyMobile;
using UnityEngine;


public class UnlockManager : Singleton<UnlockManager>, IHudController
{
    #region variables
    /// <summary>
    /// Serialized private references set in the inspector. None is null-checked, so each must be
    /// assigned before any method that uses it runs.
    /// </summary>
    [SerializeField] [Header("UI")] UIUnlockManager _UiUnlockManager;
    [SerializeField] [Header("UI")] RateScript _RateScript;
    [SerializeField] [Header("Data")] ItemNodeGroupData _ItemNodeGroup;
    [SerializeField] [Header("Data")] ItemNodeImage _ItemNodeImages;
    [SerializeField] [Header("Data")] ItemShopDetail _ItemShopDetail;
    private static readonly string _Level_ = "Level_";
    /// <summary>
    /// PlayerPrefs key holding the last value passed to a level method. It persists across sessions
    /// and is read by every closing method.
    /// </summary>
    private static readonly string strAmmountCar = "AmmountCar";


    #endregion

    public void OpenUnlockPanel()
    {
        // Registers this controller with ApplicationManager before the HUD is enabled, and is
        // paired with UnSetDialog in the closing methods. Every opening variant repeats this same
        // two-step body.
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ShowUnlockDialog()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    /// <summary>
    /// All four lookups key on the same value, so the name, sprite, pull speed and view earning
    /// passed to Init belong to one level. IND.Name is read without a null check, so value must
    /// match a node the group holds.
    /// </summary>
    public void UnlockItemLevel(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        Sprite ItemNodeImages = _ItemNodeImages.ResolveSpriteByLevelValue(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        // lastCar is true only above 4: value 5 gives true, value 4 gives false.
        bool lastCar = value > 4 ? true : false;
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 0);
        // The saved value is replaced by value rather than added to it, so showing level 3 and
        // then level 2 leaves 2 under the key.
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);


    }
    public void CloseUnlockPanelWithRating()
    {

        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        // If the key has never been written, GetInt returns the default 1, which fails the
        // greater-than-4 test. The same holds for every closing method, since each default is 0 or
        // 1 and each threshold is at least 1.
        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);

        // Because && short-circuits, StoreReview.CanRequestRating is queried only once the saved
        // level exceeds 4. With level 5 saved and a rating request allowed, ShowRatePanelDisabled
        // runs; with level 4 it is skipped.
        if (AmmountCarRate > 4 && StoreReview.CanRequestRating())
        {
            _RateScript.ShowRatePanelDisabled();
        }
    }

    public void CloseUnlockPanelWithRatingFive()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);

        // Needs a saved value of 6 or more and calls HideRatePanelEnabled instead. With level 5
        // saved, this variant does nothing where CloseUnlockPanelWithRating would act.
        if (AmmountCarRate > 5 && StoreReview.CanRequestRating())
        {
            _RateScript.HideRatePanelEnabled();
        }
    }
    public void ApplyUnlockedLevelPreview(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        // Takes the sprite from FetchSpriteForLevelFromSecond rather than
        // ResolveSpriteByLevelValue, so the sprite source differs from UnlockItemLevel for the
        // same value.
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        bool lastCar = (value > 2 ? false : false);
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);


    }
    public void OpenUnlockPanelHidden()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ShowUnlockHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ReleaseUnlockDialog()
    {

        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 0);

        // Same greater-than-4 threshold as CloseUnlockPanelWithRating, but with a default of 0 and
        // ShowRatePanelFlagged as the action.
        if (AmmountCarRate > 4 && StoreReview.CanRequestRating())
        {
            _RateScript.ShowRatePanelFlagged();
        }
    }
    public void ClosePanelWithHubRating()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);

        // The second-lowest threshold in the class: a saved 4 already passes, and the action is
        // EnableHub rather than a rate panel method.
        if (AmmountCarRate > 3 && StoreReview.CanRequestRating())
        {
            _RateScript.EnableHub();
        }
    }
    public void ReopenUnlockDialog()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ShowUnlockedItemPanel(int value)
    {
        // Takes the name from FindLevelNodeBackward while the other level methods use
        // FindLevelNodeOrNull or FindLevelNode, so the name may come from a different search over
        // the group.
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeBackward(value);
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);
        bool lastCar = (value > 0 ? true : true);
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);


    }
    public void ShowUnlockDialogBanner()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ClosePanelWithRatingRequest()
    {

        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);

        // Threshold of 1 with a default of 1: a missing key still fails, but any saved level of 2
        // or more triggers HideRatePanelEnabled when a rating can be requested.
        if (AmmountCarRate > 1 && StoreReview.CanRequestRating())
        {
            _RateScript.HideRatePanelEnabled();
        }

    }
    public void ShowUnlockHudAgain()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ClosePanelWithRatingEight()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();
        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 0);

        // Needs at least 6.
        if (AmmountCarRate > 5 && StoreReview.CanRequestRating())
        {
            _RateScript.ShowRatePanelFlagged();
        }
    }

    /// <summary>
    /// Same body as the other opening methods. Together with DisableHud it gives a paired open and
    /// close under the HUD-style names.
    /// </summary>
    public void EnableHud()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ResetUnlockPanel()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ShowUnlockedNodePanel(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        Sprite ItemNodeImages = _ItemNodeImages.FindSpriteByLevel(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        bool lastCar = (value > 0 ? false : false);
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);
    }
    public void ReleaseUnlockWithRating()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);

        // Requires a saved level of 8 or more.
        if (AmmountCarRate > 7 && StoreReview.CanRequestRating())
        {
            _RateScript.ShowRatePanelFlagged();
        }

    }
    public void ShowUnlockedNodeDetail(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);
        // lastCar is true only for values up to 1: value 1 gives true, value 2 gives false. This
        // runs in the opposite direction from UnlockItemLevel.
        bool lastCar = value > 1 ? false : true;
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 0);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);


    }
    public void ShowUnlockedNodeSummary(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        // value 3 gives true, value 4 gives false.
        bool lastCar = value > 3 ? false : true;
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);
    }
    public void ShowUnlockPanelAgain()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ShowUnlockedNodeInfo(int value)
    {
        // Takes the name from FindLevelNode rather than FindLevelNodeOrNull. Otherwise it matches
        // ShowUnlockedNodeList, including lastCar being true from 4 upward.
        ItemNodeData IND = _ItemNodeGroup.FindLevelNode(value);
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        bool lastCar = value > 3 ? true : false;
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);
    }
    public void ShowUnlockedNodeList(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        bool lastCar = value > 3 ? true : false;
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);
    }
    public void ShowUnlockedNodeGrid(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);
        // lastCar is true only for values of 0 or below, so any positive level gives false.
        bool lastCar = value > 0 ? false : true;
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);
    }
    public void ShowUnlockPanelBanner()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void ShowUnlockedNodeTile(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        // Takes the sprite from ResolveSpriteByLevelValue, as UnlockItemLevel does.
        Sprite ItemNodeImages = _ItemNodeImages.ResolveSpriteByLevelValue(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        bool lastCar = (value > 6 ? false : false);
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 0);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);
    }
    public void ShowUnlockedNodeCard(int value)
    {
        ItemNodeData IND = _ItemNodeGroup.FindLevelNodeOrNull(value);
        Sprite ItemNodeImages = _ItemNodeImages.FetchSpriteForLevelFromSecond(value);
        float ChancePickUpCarY = _ItemShopDetail.PullSpeedByLevel(value);
        float ChancePickUpCarX = _ItemShopDetail.ViewEarningByLevel(value);

        bool lastCar = (value > 4 ? true : true);
        _UiUnlockManager.Init(ItemNodeImages, ChancePickUpCarY, ChancePickUpCarX, IND.Name, lastCar);

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 1);
        AmmountCarRate = value;
        PlayerPrefs.SetInt(strAmmountCar, AmmountCarRate);
    }
    public void ShowUnlockHudBanner()
    {
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }
    public void DisableHud()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 0);

        // Threshold of 6: a saved 7 or more calls EnableHub, the same action
        // ClosePanelWithHubRating takes at a lower bar.
        if (AmmountCarRate > 6 && StoreReview.CanRequestRating())
        {
            _RateScript.EnableHub();
        }

    }
    public void ClosePanelWithRatingNine()
    {
        Singleton<ApplicationManager>.Instance.UnSetDialog(this);
        _UiUnlockManager.Close();

        int AmmountCarRate = PlayerPrefs.GetInt(strAmmountCar, 0);

        // The highest threshold in the class: only a saved level of 9 or more reaches
        // ShowRatePanelActive.
        if (AmmountCarRate > 8 && StoreReview.CanRequestRating())
        {
            _RateScript.ShowRatePanelActive();
        }

    }
    public void ShowUnlockPanelNotice()
    {
        // Identical to the other opening variants, so any of them can be bound wherever the dialog
        // needs to appear.
        Singleton<ApplicationManager>.Instance.SetDialog(this);
        _UiUnlockManager.EnableHud();
    }

}
