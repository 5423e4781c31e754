/*
 * Converts a platform-neutral NotificationCategory into a flat object of plain ints, strings and
 * arrays, then renders it as JSON with Unity's JsonUtility. ToAndroidCategory builds the object
 * and SerializeToJson turns it into text; enum settings become their integer values and the light
 * color becomes an ARGB int.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace EasyMobile.NotificationsInternal.Android
{
	[System.Serializable]
    internal class AndroidNotificationCategory
    {
        [System.Serializable]
        internal class AndroidActionButton
        {
            public string id;              // button id
            public string title;           // button title
            /// <summary>
            /// ToAndroidCategory sets only id and title, so each converted button keeps this empty
            /// icon.
            /// </summary>
            public string icon = string.Empty;
        }

        public string id;
        public string groupId;
        public string name;
        public int importance;
        public string description;

        public bool enableBadge;
        public int lights;
        public int lightColor;
        public int vibration;
        public int[] vibrationPattern;

        public int lockScreenVisibility;

        public int sound;
        public string soundName;

        public AndroidActionButton[] actionButtons;

        /// <summary>
        /// JsonUtility writes public serializable fields, so any field added to this class also
        /// appears in the JSON.
        /// </summary>
        internal string SerializeToJson()
        {
            return JsonUtility.ToJson(this);
        }

        internal static AndroidNotificationCategory ToAndroidCategory(NotificationCategory _category)
        {
            // A null category gives null, not an empty category.
            if (_category == null)
                return null;

            AndroidNotificationCategory _androidCategory = new AndroidNotificationCategory();

            _androidCategory.id = _category.id;
            _androidCategory.groupId = _category.groupId;
            _androidCategory.name = _category.name;
            _androidCategory.description = _category.description;
            _androidCategory.importance = (int)_category.importance;

            _androidCategory.enableBadge = _category.enableBadge;
            _androidCategory.lights = (int)_category.lights;
            _androidCategory.lightColor = ColorExtensions.ToArgbInt(_category.lightColor);
            _androidCategory.vibration = (int)_category.vibration;
            // The array is assigned by reference, so later edits to the source pattern show here
            // until serialized.
            _androidCategory.vibrationPattern = _category.vibrationPattern;

            _androidCategory.lockScreenVisibility = (int)_category.lockScreenVisibility;
            _androidCategory.sound = (int)_category.sound;
            // Only the bare file name is kept, so "Sounds/ding.mp3" becomes "ding".
            _androidCategory.soundName = Path.GetFileNameWithoutExtension(_category.soundName);

            // Create body _buttons array
            List<AndroidActionButton> _buttons = new List<AndroidActionButton>();

            // Null actionButtons still yields an empty array, so the JSON always holds an array.
            if (_category.actionButtons != null)
            {
                for (int _iter = 0; _iter < _category.actionButtons.Length; _iter++)
                {
                    _buttons.Add(new AndroidActionButton {
                        id = _category.actionButtons[_iter].id,
                        title = _category.actionButtons[_iter].title
                    });
                }
            }

            _androidCategory.actionButtons = _buttons.ToArray();

            return _androidCategory;
        }
    }
}
