/*
 * Holds one Android notification request as public serializable fields and turns it into the
 * cross-platform ScheduledNotification. The ParseFromJson methods build an instance from a JSON
 * string with Unity's JsonUtility, which fills fields by matching JSON keys to these field names,
 * so renaming a field changes the JSON that is accepted. The ToScheduledNotification methods then
 * copy the text, category and icon fields into a new NotificationContent, decode userInfo into its
 * Data dictionary, convert fireTimeMillis to a DateTime through a Helper method and map repeatSecs
 * to a ReminderInterval. The variants within each group repeat the same steps and differ only in
 * the text logged on a null parse result or in which Helper method converts the fire time.
 */
using System;
using UnityEngine;
using EasyMobile.Internal;

namespace EasyMobile.NotificationsInternal.Android
{
    /// <summary>
    /// JsonUtility only populates plain classes marked Serializable, and only their public fields,
    /// so this attribute and the public field layout are what make the ParseFromJson methods work.
    /// </summary>
    [Serializable]
    internal class AndroidNotificationRequest
    {
        /// <summary>
        /// Passed unchanged into ScheduledNotification.Id by every conversion method.
        /// </summary>
        public string id;
        public string title;
        public string message;
        /// <summary>
        /// JSON text for the notification's custom data: null or empty gives an empty Data
        /// dictionary, and anything that decodes to something other than a Dictionary&lt;string,
        /// object&gt; leaves Data null because of the as cast.
        /// </summary>
        public string userInfo;
        public string categoryId;
        /// <summary>
        /// This field and largeIcon are copied over the NotificationContent defaults, so a null or
        /// empty value here replaces DefaultSmallIcon or DefaultLargeIcon in the converted result.
        /// </summary>
        public string smallIcon;
        public string largeIcon;
        /// <summary>
        /// Handed as-is to a Helper conversion; its reference point is whatever that helper
        /// assumes, and the conversion methods do not all use the same helper.
        /// </summary>
        public long fireTimeMillis;
        /// <summary>
        /// Only exact values map to a repeat: 60, 3600, 86400 and 604800 give EveryMinute,
        /// EveryHour, EveryDay and EveryWeek, while anything else, such as 0 or 7200, gives None;
        /// values beyond TimeSpan's range make TimeSpan.FromSeconds throw.
        /// </summary>
        public long repeatSecs;
        /// <summary>
        /// Set by the constructor and read from JSON, but none of the conversion methods copies it
        /// into the ScheduledNotification.
        /// </summary>
        public int requestCode;

        /// <summary>
        /// Converts back to the original noti request which has been previously scheduled.
        /// That request contains a DateTime element. 
        /// </summary>
        /// <returns>The original noti request.</returns>
        internal ScheduledNotification ToScheduledNotificationFromEpoch()
        {
            // Subtitle and BadgeNumber are never assigned by any conversion, so the result carries
            // null and 0 for them.
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            // A new empty dictionary on empty input means callers can read Data without a null
            // check in that case; a failed cast still yields null.
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>() 
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // FromMillisSinceUnixEpoch is shared with ToScheduledNotificationFromEpochUtc and
            // ToScheduledNotificationFromEpochLocal, so those three produce the same fire time
            // from the same fields.
            var convertedObj = new ScheduledNotification(this.id, content, Helper.FromMillisSinceUnixEpoch(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Fields absent from the JSON keep their defaults (null strings, zero numbers), so a
        /// partial object still parses; malformed JSON makes JsonUtility throw an ArgumentException
        /// instead of reaching the null test.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJson(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                // Logs through Debug.Log without throwing, so execution continues and the caller
                // receives null and must check it before calling any conversion.
                Debug.Log("ru");
            }

            return data;
        }


        /// <summary>
        /// Identical to ToScheduledNotificationFromEpoch except for the fire time conversion.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationMillis()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // ConvertMillisToDate is shared with ToScheduledNotificationMillisUtc,
            // ToScheduledNotificationMillisLocal and ToScheduledNotificationMillisAlt.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.ConvertMillisToDate(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }


        /// <summary>
        /// Same content and repeat mapping as the other conversions; only the fire time helper sets
        /// it apart.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationAt()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // MillisToDateTime is also called by ToScheduledNotificationAtUtc,
            // ToScheduledNotificationAtLocal and ToScheduledNotificationAtZone, whose suffixes do
            // not select a different helper.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.MillisToDateTime(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// The Utc suffix changes nothing here: the body matches ToScheduledNotificationMillis line
        /// for line.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationMillisUtc()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // Any time zone handling comes from ConvertMillisToDate alone, since the raw
            // millisecond value is passed without adjustment.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.ConvertMillisToDate(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Only conversion method that routes the fire time through UnixMillisToDate.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationEpochSpan()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // For example, a request with repeatSecs 86400 converts with RepeatInterval EveryDay,
            // whatever date this helper produces.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.UnixMillisToDate(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }
        /// <summary>
        /// Performs no validation beyond the null test shared with the other parse methods.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonChecked(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                // Only the log text differs from ParseFromJson; the returned value is handled the
                // same way.
                Debug.Log("MoreGameTipsInfoLocked");
            }

            return data;
        }

        /// <summary>
        /// Has no exception handling, so a JsonUtility parse error reaches the caller just as it
        /// does from ParseFromJson.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonSafe(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("TextAssets");
            }

            return data;
        }

        /// <summary>
        /// Accepts the same input as the other parse methods; missing fields are not rejected.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonStrict(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("not found IAPProduct!");
            }

            return data;
        }

        /// <summary>
        /// Fire time comes from EpochMillisToTime, which only this method and
        /// ToScheduledNotificationEpochAlt use.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationEpochDate()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // As everywhere, repeatSecs is mapped independently of the fire time, so a value like
            // 90 gives ReminderInterval.None even when the fire time is valid.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.EpochMillisToTime(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Same FromJson call and null test as the other parse methods; only the logged text
        /// differs.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonLenient(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("TEXTURE");
            }

            return data;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationAt; the Utc suffix does not alter the conversion.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationAtUtc()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // Uses MillisToDateTime, the same helper as ToScheduledNotificationAt.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.MillisToDateTime(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationAt; the Local suffix does not alter the conversion.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationAtLocal()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // Same MillisToDateTime call as ToScheduledNotificationAt and
            // ToScheduledNotificationAtUtc.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.MillisToDateTime(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Still writes a log line on a null result, like the other parse methods.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonQuiet(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("request");
            }

            return data;
        }

        /// <summary>
        /// Behaves as ParseFromJson; only the log text differs.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonLogged(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("PlayerCoinsUnit");
            }

            return data;
        }

        /// <summary>
        /// Returns null on a null parse result rather than substituting a default instance.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonFallback(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("ItemUnlock_{0}");
            }

            return data;
        }

        /// <summary>
        /// Creates no default request; a null parse result is returned as null.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonDefault(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("Text_label_speed_up");
            }

            return data;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationFromEpoch, including the FromMillisSinceUnixEpoch
        /// call.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationFromEpochUtc()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.FromMillisSinceUnixEpoch(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Parses the string anew on each call; no result is stored between calls.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonCached(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("TransportLv_{0}");
            }
            return data;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationMillis; the Local suffix does not alter the
        /// conversion.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationMillisLocal()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // Same ConvertMillisToDate call as the other Millis variants.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.ConvertMillisToDate(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Parses the whole string in one FromJson call, the same as the other parse methods.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonBuffered(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("free");
            }

            return data;
        }

        /// <summary>
        /// Same single FromJson call as the other parse methods.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonFast(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("MacAppStore");
            }

            return data;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationAt; no time zone is selected here.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationAtZone()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // Same MillisToDateTime call as the other At variants.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.MillisToDateTime(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Same behavior as ParseFromJson; only the log text differs.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonSimple(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                Debug.Log("The Icons size Is smaller than data size");
            }

            return data;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationMillis.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationMillisAlt()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.ConvertMillisToDate(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationFromEpoch; the Local suffix does not alter the
        /// conversion.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationFromEpochLocal()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            // Same FromMillisSinceUnixEpoch call as the other FromEpoch variants.
            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.FromMillisSinceUnixEpoch(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }

        /// <summary>
        /// Only parse method whose log text describes the failure.
        /// </summary>
        internal static AndroidNotificationRequest ParseFromJsonRaw(string varJSONString)
        {
            var data = JsonUtility.FromJson<AndroidNotificationRequest>(varJSONString);
            if (data == null)
            {
                UnityEngine.Debug.Log("Failed to construct AndroidNotificationRequest: invalid JSON data.");
            }

            return data;
        }

        /// <summary>
        /// Builds a request in code; every argument is stored as given with no null or range
        /// checks, so the userInfo, icon and repeatSecs rules above apply at conversion time.
        /// </summary>
        internal AndroidNotificationRequest(string id, string title, string message, string userInfo, string categoryId,
            string smallIcon, string largeIcon, long fireTimeMillis, long repeatSecs, int requestCode)
        {
            this.id = id;
            this.title = title;
            this.message = message;
            this.userInfo = userInfo;
            this.categoryId = categoryId;
            this.smallIcon = smallIcon;
            this.largeIcon = largeIcon;
            this.fireTimeMillis = fireTimeMillis;
            this.repeatSecs = repeatSecs;
            this.requestCode = requestCode;
        }

        /// <summary>
        /// Body matches ToScheduledNotificationEpochDate, including the EpochMillisToTime call.
        /// </summary>
        internal ScheduledNotification ToScheduledNotificationEpochAlt()
        {
            NotificationContent content = new NotificationContent();
            content.Title = this.title;
            content.Message = this.message;
            content.Data = string.IsNullOrEmpty(this.userInfo) ? new System.Collections.Generic.Dictionary<string, object>()
                : JsonDecoder.Deserialize(this.userInfo) as System.Collections.Generic.Dictionary<string, object>;
            content.CategoryId = this.categoryId;
            content.SmallIcon = this.smallIcon;
            content.LargeIcon = this.largeIcon;


            var convertedObj = new ScheduledNotification(this.id, content, EasyMobile.Internal.Helper.EpochMillisToTime(this.fireTimeMillis)
                , RepeatIntervalExtensions.FromSeconds(this.repeatSecs));
            return convertedObj;
        }
    }
}
