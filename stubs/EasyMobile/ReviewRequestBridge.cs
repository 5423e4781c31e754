// Stand-in for EasyMobile's native rating dialog (ReviewRequestBridge, which src has only for Android device builds): records the request and, on the next frame, answers as the player would, by default with "Rate".
#if !(UNITY_ANDROID && !UNITY_EDITOR)
using System.Collections.Generic;
using EasyMobile;
using EasyMobile.Internal;
using UnityEngine;

public static class ReviewRequestBridge
{
    /// <summary>Every rating dialog asked for.</summary>
    public static readonly List<RatingDialogContent> Requests = new List<RatingDialogContent>();

    /// <summary>The button the player presses: 0 refuse, 1 postpone, 2 feedback, 3 rate.</summary>
    public static int Answer = 3;

    internal static void ShowRatingRequest(RatingDialogContent dialogContent, RatingRequestSettings settings)
    {
        Requests.Add(dialogContent);
        Debug.Log("[Rating dialog] " + dialogContent.Title + ": " + dialogContent.Message + " (min stars " + settings.MinimumAcceptedStars + ")");
        Helper.Init();
        Helper.RunOnMainThread(PressAnswer);
    }

    private static void PressAnswer()
    {
        StoreReview dialog = StoreReview.DialogInstance;
        if (dialog != null)
            dialog.gameObject.SendMessage("OnNativeRatingDialogCallback", Answer.ToString());
    }
}
#endif
