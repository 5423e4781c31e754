// Stand-in for EasyMobile's native rating dialog (ReviewRequestBridge, which src has only for Android device builds): logs the request; the dialog stays up until the player answers it through the game's own callback, `StoreReview[0].OnNativeRatingDialogCallback N` (0 refuse, 1 postpone, 2 feedback, 3 rate).
#if !(UNITY_ANDROID && !UNITY_EDITOR)
using EasyMobile;
using UnityEngine;

public static class ReviewRequestBridge
{
    internal static void ShowRatingRequest(RatingDialogContent dialogContent, RatingRequestSettings settings)
    {
        Debug.Log("[Rating dialog] " + dialogContent.Title + ": " + dialogContent.Message + " (min stars " + settings.MinimumAcceptedStars + ")");
    }
}
#endif
