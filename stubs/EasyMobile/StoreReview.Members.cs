// Stand-in for the members of EasyMobile.StoreReview that the game calls and the plugin's source lacks: each hands on to the existing member that does the same.
using System;

namespace EasyMobile
{
    public partial class StoreReview
    {
        public static bool CanRequestRatingNow() { return CanRequestRating(); }

        public static bool CanShowRatingRequest() { return CanRequestRating(); }

        /// <summary>Callers show their rate panel when this holds, as with CanRequestRating.</summary>
        public static bool IsRequestBlocked() { return CanRequestRating(); }

        public static void RequestRatingWithClosedCallback(bool ignoreCoolingOffPeriod, Action closeCallback)
        {
            RequestRating(ignoreCoolingOffPeriod, closeCallback);
        }

        public static void RequestRatingWithPrompt(bool ignoreCoolingOffPeriod, Action closeCallback)
        {
            RequestRating(ignoreCoolingOffPeriod, closeCallback);
        }
    }
}
