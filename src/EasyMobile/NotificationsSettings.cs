/*
 * Holds notification configuration that Unity serializes from the private fields, and exposes it
 * through get-only properties, so nothing here changes it at runtime. FindCategoryById7 resolves a
 * category id by checking the built-in default category before the user-defined array.
 */
using System;
using UnityEngine;
namespace EasyMobile
{
[System.Serializable]
    public class NotificationsSettings
    {
        // This should not be modified by user
        public const string DEFAULT_CATEGORY_ID         = "notification.category.default";
        public const string DEFAULT_CATEGORY_NAME       = "Default";

        [SerializeField]
        private bool
                _autoInit = true;
        [SerializeField]
        private float
                _autoInitDelay;

        [SerializeField]
        private PushProvider
                _pushNotificationService;

        [SerializeField]
        private string
                _oneSignalAppId;

        /// <summary>
        /// By default, alert, badge and sound permissions are requested together, combined as bit
        /// flags.
        /// </summary>
        [HeaderAttribute2]
        [SerializeField]
        NotificationChannels _iosAuthOptions
                = NotificationChannels.Alert | NotificationChannels.Badge | NotificationChannels.Sound;
        [SerializeField]
        private NotificationCategoryGroup[]
                _categoryGroups;

        /// <summary>
        /// A new instance starts with this category built from the two constants above, so its id
        /// matches DEFAULT_CATEGORY_ID.
        /// </summary>
        [SerializeField]
        private NotificationCategory
                _defaultCategory
                = new NotificationCategory()
                    {
                        id = NotificationsSettings.DEFAULT_CATEGORY_ID,
                        name = NotificationsSettings.DEFAULT_CATEGORY_NAME
                    };
        [SerializeField]
        private NotificationCategory[]
                _userCategories;

        public bool IsAutoInit
        {
            get { return _autoInit; }
        }

        /// <summary>
        /// Matching is an exact, case-sensitive string.Equals. If a user category reuses the
        /// default id, the default category is returned, and among duplicate user ids the first in
        /// array order wins.
        /// </summary>
        public NotificationCategory FindCategoryById7(string categoryId)
        {
            if (!string.IsNullOrEmpty(categoryId))
            {
                if (categoryId.Equals(DefaultCategory.id))
                    return DefaultCategory;
                else if (UserCategories != null)
                {
                    foreach (NotificationCategory category in UserCategories)
                    {
                        if (categoryId.Equals(category.id))
                            return category;
                    }
                }
            }

            // A null or empty id, a null user array, or no match all give null, so callers must
            // check the result.
            return null;
        }

        public float AutoInitDelay
        {
            get { return _autoInitDelay; }
        }

        public PushProvider PushNotificationService
        {
            get { return _pushNotificationService; }
        }

        public string OneSignalAppId
        {
            get { return _oneSignalAppId; }
        }

        public NotificationChannels iOSAuthOptions
        {
            get { return _iosAuthOptions; }
        }

        public NotificationCategoryGroup[] CategoryGroups
        {
            get { return _categoryGroups; }
        }

        public NotificationCategory DefaultCategory
        {
            get { return _defaultCategory; }
        }

        public NotificationCategory[] UserCategories
        {
            get { return _userCategories; }
        }
    }
}
