// Stand-in for EasyMobile.RatingDialogContent (EasyMobile plugin, not in the source): the texts of the rating dialog, with the plugin's default texts.
using System;

namespace EasyMobile
{
    [Serializable]
    public class RatingDialogContent
    {
        public const string PRODUCT_NAME_PLACEHOLDER = "$PRODUCT_NAME";

        public static readonly RatingDialogContent Default = new RatingDialogContent();

        /// <summary>
        /// Without SerializeField, Unity does not serialize these private texts, so a serialized
        /// instance always holds these defaults; EasyMobile, by contrast, lets them be edited in
        /// its settings.
        /// </summary>
        private string _title = "Rate " + PRODUCT_NAME_PLACEHOLDER;
        private string _message = "How would you rate " + PRODUCT_NAME_PLACEHOLDER + "?";
        private string _lowRatingMessage = "That's bad. Would you like to give us some feedback instead?";
        private string _highRatingMessage = "Awesome! Let's do it!";
        private string _postponeButtonText = "Not Now";
        private string _refuseButtonText = "Don't Ask Again";
        private string _rateButtonText = "Rate Now!";
        private string _cancelButtonText = "Cancel";
        private string _feedbackButtonText = "Send Feedback";

        public string Title { get { return _title; } }
        public string Message { get { return _message; } }
        public string LowRatingMessage { get { return _lowRatingMessage; } }
        public string HighRatingMessage { get { return _highRatingMessage; } }
        public string PostponeButtonText { get { return _postponeButtonText; } }
        public string RefuseButtonText { get { return _refuseButtonText; } }
        public string RateButtonText { get { return _rateButtonText; } }
        public string CancelButtonText { get { return _cancelButtonText; } }
        public string FeedbackButtonText { get { return _feedbackButtonText; } }

        public RatingDialogContent()
        {
        }

        public RatingDialogContent(string title, string message, string lowRatingMessage, string highRatingMessage,
            string postponeButtonText, string refuseButtonText, string rateButtonText, string cancelButtonText, string feedbackButtonText)
        {
            _title = title;
            _message = message;
            _lowRatingMessage = lowRatingMessage;
            _highRatingMessage = highRatingMessage;
            _postponeButtonText = postponeButtonText;
            _refuseButtonText = refuseButtonText;
            _rateButtonText = rateButtonText;
            _cancelButtonText = cancelButtonText;
            _feedbackButtonText = feedbackButtonText;
        }
    }
}
