/*
 * Wraps a serialized UIShopManager: refresh calls are passed straight to it, and the shop view is
 * shown or hidden through ApplicationManager's dialog registration and UIGameManager's hub. The
 * closing paths hide the shop, re-enable the hub level and may show an ad. Whether an ad shows
 * depends on PlayerData.RemoveAds, a close counter kept in AudioSettings.LastIndex and a timestamp
 * kept in AudioSettings.FadeDuration. Awake initializes the UIShopManager, so the reference must
 * be assigned before the object wakes.
 */
using UnityEngine;

public class ShopManager : Singleton<ShopManager>, IHudController {
    [HeaderAttribute("References")]
    [SerializeField]
    private UIShopManager _UiShopManager;

    public void RefreshOtherView()
    {
        _UiShopManager.RefreshOtherView();
    }

    /// <summary>
    /// The null check lets the shop close even without a UIShopManager, but the refresh methods
    /// skip this check.
    /// </summary>
    public void DisableHud()
    {
        if(_UiShopManager != null){
            _UiShopManager.DisableShop(); 
        }
        
        UIGameManager.Instance.EnableHubLevel();
        // An ad needs ads not removed, a counter of at least 4 and more than 120 seconds since
        // FadeDuration. For example, a counter of 3 only increments to 4, so the next close
        // qualifies. A counter at the threshold with too little time passed stays unchanged.
        if(!PlayerData.RemoveAds && AudioSettings.LastIndex >= 4){
            if(Time.time - AudioSettings.FadeDuration > 120f)
            { 
                // If a fullscreen ad can't be shown, a video ad is used instead. Either callback
                // stores the current time and resets the counter to 0.
                if(TutorialCleanup.fullScreenAdCanBeDisplayed(this))
                {   
                    TutorialCleanup.showFullscreenAd(this, delegate{ AudioSettings.FadeDuration = Time.time; AudioSettings.LastIndex = 0; }, null); }
                else TutorialCleanup.showVideoAd(this, delegate{ AudioSettings.FadeDuration = Time.time; AudioSettings.LastIndex = 0; }, null); 
            }
        } else AudioSettings.LastIndex ++;
    }

    public void ForceOtherViewRefresh()
    {
        _UiShopManager.RefreshOtherView();
    }

    public void ForceInteractItemRefresh()
    {
        _UiShopManager.RefreshInteractItemView();
    }

    public void RefreshInteractItemView()
    {
        _UiShopManager.RefreshInteractItemView();
    }

    /// <summary>
    /// CloseShopDialog and DisableShop do the same thing: unregister this dialog, then run the
    /// closing path.
    /// </summary>
    public void CloseShopDialog()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void DisableShop()
    {
        ApplicationManager.Instance.UnSetDialog(this);
        DisableHud();
    }

    public void RequestOtherViewRefresh()
    {
        _UiShopManager.RefreshOtherView();
    }

    public void ResetUiShop()
    {
        _UiShopManager.RefreshItemView();
    }

    public void EnableHud()
    {
        if( _UiShopManager != null)
            _UiShopManager.EnableHud();
        UIGameManager.Instance.EnableHubCoins();
    }

    public void ShowHudTierTwo()
    {
        if(_UiShopManager != null)
            _UiShopManager.DisableShop();

        UIGameManager.Instance.EnableHubLevel();
        // This uses the same gating as DisableHud, but with threshold 2 and 109 seconds. A
        // fullscreen ad leaves the counter at 1 and a video ad leaves it at 0, so after a
        // fullscreen ad one fewer close is needed to qualify again.
        if(!PlayerData.RemoveAds && AudioSettings.LastIndex >= 2){
        if(Time.time - AudioSettings.FadeDuration > 109f)
        { 
             
            if(TutorialCleanup.fullScreenAdCanBeDisplayed(this))
            {   
                    TutorialCleanup.showFullscreenAd(this, delegate{ AudioSettings.FadeDuration = Time.time; AudioSettings.LastIndex = 1; }, null); }
            else TutorialCleanup.showVideoAd(this, delegate{ AudioSettings.FadeDuration = Time.time; AudioSettings.LastIndex = 0; }, null); 
        }
        } else AudioSettings.LastIndex ++;
    }

    public void ShowHudTierThree()
    {
        if(_UiShopManager != null)
            _UiShopManager.DisableShop();

        UIGameManager.Instance.EnableHubLevel();

        // This is the same as ShowHudTierTwo except that the threshold is 3.
        if(!PlayerData.RemoveAds && AudioSettings.LastIndex >= 3){
        if(Time.time - AudioSettings.FadeDuration > 109f)
        { 
            if(TutorialCleanup.fullScreenAdCanBeDisplayed(this))
            {   
                    TutorialCleanup.showFullscreenAd(this, delegate{ AudioSettings.FadeDuration = Time.time; AudioSettings.LastIndex = 1; }, null); }
            else TutorialCleanup.showVideoAd(this, delegate{ AudioSettings.FadeDuration = Time.time; AudioSettings.LastIndex = 0; }, null); 
        }
        } else AudioSettings.LastIndex ++;
    }

    public void EnableHudAndCoins()
    {
        if(_UiShopManager != null)
            _UiShopManager.EnableHud();

        UIGameManager.Instance.EnableHubCoins();
    }

    public void RefreshItemView()
    {
        _UiShopManager.RefreshItemView();
    }
    public void RefreshShopLayout()
    {
        _UiShopManager.RefreshInteractItemView();
    }
    public void RefreshShopGrid()
    {
        _UiShopManager.RefreshInteractItemView();
    }

    /// <summary>
    /// This registers the dialog before showing the HUD. EnableShop and ExitShopDialog end up
    /// running identical steps.
    /// </summary>
    public void EnableShop()
    {
        ApplicationManager.Instance.SetDialog(this);
        EnableHud();
    }

    public void ExitShopDialog()
    {
        ApplicationManager.Instance.SetDialog(this);
        EnableHudAndCoins();
    }

    protected void AwakeViews()
    {
        base.Awake();
        _UiShopManager.Init();
    }

    /// <summary>
    /// Init runs after the base singleton Awake. If _UiShopManager is unassigned, this call throws
    /// a NullReferenceException.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        _UiShopManager.Init();
    }
}
