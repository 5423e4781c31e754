/*
 * Drives a rating panel and the diamond reward tied to a store review prompt. The show and hide
 * methods toggle the serialized panel transform and most also set the isShow flag, not always to
 * match the visibility they apply. The request methods ask EasyMobile's StoreReview for a prompt
 * only when CanRequestRating allows it, pass one of the reward methods as the callback, then
 * change the panel. Each reward method adds rewardDiamond to PlayerData, saves it, plays a diamond
 * effect toward the HUD counter and dispatches an event from the callback given to that effect.
 */
using EasyMobile;

using UnityEngine;

public class RateScript : MonoBehaviour
{
    /// <summary>
    /// Diamonds granted per reward; with 50 and a balance of 120, any reward method leaves 170.
    /// </summary>
    public int rewardDiamond = 50;

    /// <summary>
    /// Every visibility change checks this for null first, so with no panel assigned those calls
    /// only update the flag.
    /// </summary>
    [SerializeField]
    [Header("UI")]
    private Transform _TransformRatepHud;

    private bool isShow = false;

    public void OpenRateView()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(true);
        }
    }

    public void EnableHub()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(true);
        }
        this.isShow = true;
    }

    public void DisableHub()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(false);
        }
        this.isShow = false;
    }

    /// <summary>
    /// Hides the panel yet sets isShow to true, whereas DisableHub clears it.
    /// </summary>
    public void HideRatePanelFlagged()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(false);
        }
        this.isShow = true;
    }

    public void ClickOpenRateView()
    {
        // When no prompt can be requested nothing changes: no request, no reward, and the panel
        // keeps its current state.
        if (StoreReview.CanRequestRating())
        {
            // RateCallBack is the callback here, so this path ends by refreshing the diamond UI
            // rather than the discount offer.
            StoreReview.RequestRating(true, RateCallBack);
            if (_TransformRatepHud != null)
            {
                _TransformRatepHud.gameObject.SetActive(false);
            }
        }
    }

    public void RequestReviewHidePanel()
    {
        if (StoreReview.CanRequestRating())
        {
            StoreReview.RequestRating(false, GrantRateReward);
            if (_TransformRatepHud != null)
            {
                _TransformRatepHud.gameObject.SetActive(false);
            }
        }
    }

    public void RateCallBack()
    {
        // The balance is saved before the effect step, so the reward persists even when the effect
        // is skipped because GameActionManager has no instance.
        PlayerData.Diamonds += rewardDiamond;
        PlayerData.SaveDiamonds();
        if (Singleton<GameActionManager>.Instance != null && Singleton<GameActionManager>.Instance != null)
        {
            Singleton<GameActionManager>.Instance.InstanceFxDiamonds(VectorConstants.ZeroOffset, Singleton<UIGameManager>.Instance.GetPositionHubDiamonds(), rewardDiamond, () => {
                // Sent from the callback handed to the effect rather than right after saving.
                EventBus.Dispatch(Singleton<GameActionManager>.Instance, GameEvents.GameEventType.RefreshUIDiamonds, null);
            });
        }
    }

    public void GrantRateReward()
    {
        PlayerData.Diamonds += rewardDiamond;
        PlayerData.SaveDiamonds();
        if (Singleton<GameActionManager>.Instance != null && Singleton<GameActionManager>.Instance != null)
        {
            Singleton<GameActionManager>.Instance.InstanceFxDiamonds(VectorConstants.ZeroOffset, Singleton<UIGameManager>.Instance.GetPositionHubDiamonds(), rewardDiamond, () => {
                // Differs from RateCallBack only in this event, which asks listeners to update the
                // discount purchase state.
                EventBus.Dispatch(Singleton<GameActionManager>.Instance, GameEvents.GameEventType.UpdateDiscountBuy, null);
            });
        }
    }

    public void RequestReviewShowPanel()
    {
        if (StoreReview.CanRequestRating())
        {
            // Same request as RequestReviewHidePanel but with true as the first argument, and the
            // panel is shown afterwards instead of hidden.
            StoreReview.RequestRating(true, GrantRateReward);
            if (_TransformRatepHud != null)
            {
                _TransformRatepHud.gameObject.SetActive(true);
            }
        }
    }

    public void ShowRatePanelEnabled()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(true);
        }
        this.isShow = true;
    }

    /// <summary>
    /// Shows the panel while clearing isShow, as ShowRatePanelUnflagged also does.
    /// </summary>
    public void ShowRatePanelDisabled()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(true);
        }
        this.isShow = false;
    }

    public void ShowRatePanelActive()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(true);
        }
        this.isShow = true;
    }

    public void ShowRatePanelUnflagged()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(true);
        }
        this.isShow = false;
    }

    public void HideRatePanelEnabled()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(false);
        }
        this.isShow = true;
    }

    /// <summary>
    /// Same steps as ClickOpenRateView.
    /// </summary>
    public void RequestReviewThenHide()
    {
        if (StoreReview.CanRequestRating())
        {
            StoreReview.RequestRating(true, RateCallBack);
            if (_TransformRatepHud != null)
            {
                _TransformRatepHud.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Performs the same steps as GrantRateReward, including the UpdateDiscountBuy event.
    /// </summary>
    public void GrantRewardAlternate()
    {
        PlayerData.Diamonds += rewardDiamond;
        PlayerData.SaveDiamonds();
        if (Singleton<GameActionManager>.Instance != null && Singleton<GameActionManager>.Instance != null)
        {
            Singleton<GameActionManager>.Instance.InstanceFxDiamonds(VectorConstants.ZeroOffset, Singleton<UIGameManager>.Instance.GetPositionHubDiamonds(), rewardDiamond, () => {
                EventBus.Dispatch(Singleton<GameActionManager>.Instance, GameEvents.GameEventType.UpdateDiscountBuy, null);
            });
        }
    }

    /// <summary>
    /// Hides the panel without touching isShow.
    /// </summary>
    public void HideRatePanel()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(false);
        }
    }

    public void ShowRatePanelFlagged()
    {
        if (_TransformRatepHud != null)
        {
            _TransformRatepHud.gameObject.SetActive(true);
        }
        this.isShow = true;
    }
}
