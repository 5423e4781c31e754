/*
 * Holds the tapped action's identifier and its originating Android notification request, and
 * builds one from a JSON object whose request field is itself a JSON string parsed separately.
 */
using System.Collections.Generic;

namespace EasyMobile.NotificationsInternal.Android
{
    [System.Serializable]
    internal class AndroidNotificationResponse
    {
        public string actionId;
        public AndroidNotificationRequest request;

        internal AndroidNotificationResponse(string actionId, AndroidNotificationRequest request)
        {
            this.actionId = actionId;
            this.request = request;
        }

        internal static AndroidNotificationResponse ParseResponse44(string json)
        {
            Dictionary<string, object> dict = JsonDecoder.Deserialize(json) as Dictionary<string, object>;
            string id = null;
            AndroidNotificationRequest req = null;

            // An absent key leaves the matching field null.
            if (dict.ContainsKey("actionId"))
            {
                // A non-string actionId value also yields null.
                id = dict["actionId"] as string;
            }
            if (dict.ContainsKey("request"))
            {
                // The value is cast to string, then handed to the request parser as nested JSON.
                req = AndroidNotificationRequest.ParseFromJsonRaw((string)dict["request"]);
            }

            return new AndroidNotificationResponse(id, req);
        }
    }
}
