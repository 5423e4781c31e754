/*
 * Serializable holder that pairs a category group's id with its name and has no behavior of its
 * own.
 */
using System;

namespace EasyMobile
{
    [Serializable]
    public class NotificationCategoryGroup
    {
        public string id;
        public string name;

        public NotificationCategoryGroup()
        {
        }
    }
}
