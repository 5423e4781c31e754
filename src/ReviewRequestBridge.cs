#if UNITY_ANDROID && !UNITY_EDITOR
using UnityEngine;
using EasyMobile;

static class ReviewRequestBridge
{
    internal static void ShowRatingRequest(RatingDialogContent dialogContent, RatingRequestSettings settings)
    {
        JavaStaticCaller.CallStatic(EM_LIBRARY, "RequestReview", dialogContent.Title, dialogContent.Message, dialogContent.LowRatingMessage,
            dialogContent.HighRatingMessage, dialogContent.PostponeButtonText, dialogContent.RefuseButtonText, dialogContent.CancelButtonText, dialogContent.FeedbackButtonText, dialogContent.RateButtonText, settings.MinimumAcceptedStars.ToString());
    }

    private static readonly string EM_LIBRARY = "com.sglib.easymobile.androidnative.EMUtility";
}
#endif
