// Stand-in for EasyMobile.NotificationCategory (EasyMobile plugin, not in the source): how a kind of notification is shown (Android channel settings and action buttons).
using System;
using UnityEngine;

namespace EasyMobile
{
    [Serializable]
    public class NotificationCategory
    {
        public enum Importance
        {
            Min = -2,
            Low = -1,
            Default = 0,
            High = 1
        }

        public enum LightOptions
        {
            Off = 0,
            Default = 1,
            Custom = 2
        }

        public enum VibrationOptions
        {
            Off = 0,
            Default = 1,
            Custom = 2
        }

        public enum LockScreenVisibilityOptions
        {
            Secret = -1,
            Private = 0,
            Public = 1
        }

        public enum SoundOptions
        {
            Off = 0,
            Default = 1,
            Custom = 2
        }

        [Serializable]
        public class ActionButton
        {
            public string id;
            public string title;
        }

        public string id;
        public string groupId;
        public string name;
        public string description;
        public Importance importance = Importance.Default;
        public bool enableBadge = true;
        public LightOptions lights = LightOptions.Default;
        public Color lightColor = Color.white;
        public VibrationOptions vibration = VibrationOptions.Default;
        public int[] vibrationPattern;
        public LockScreenVisibilityOptions lockScreenVisibility = LockScreenVisibilityOptions.Public;
        public SoundOptions sound = SoundOptions.Default;
        public string soundName;
        public ActionButton[] actionButtons;
    }
}
