// Stand-in for EasyMobile's native alert dialogs and toasts (Android/iOS native UI, not available here): records and logs each alert, and on the next frame reports that the player pressed its first button.
using System.Collections.Generic;
using EasyMobile.Internal;
using UnityEngine;

namespace EasyMobile
{
    public static class NativeAlertBridge
    {
        /// <summary>Every alert asked for: title, message, then the button texts.</summary>
        public static readonly List<string[]> Shown = new List<string[]>();

        /// <summary>Every toast asked for.</summary>
        public static readonly List<string> Toasts = new List<string>();

        internal static void ShowOneButtonAlert(string title, string message, string button)
        {
            Show(new[] { title, message, button });
        }

        internal static void ShowTwoButtonAlert(string title, string message, string button1, string button2)
        {
            Show(new[] { title, message, button1, button2 });
        }

        internal static void ShowThreeButtonAlert(string title, string message, string button1, string button2, string button3)
        {
            Show(new[] { title, message, button1, button2, button3 });
        }

        internal static void DismissAlert(string message, bool isLong)
        {
            Toasts.Add(message);
            Debug.Log("[Toast] " + message);
        }

        private static void Show(string[] alert)
        {
            Shown.Add(alert);
            Debug.Log("[Alert] " + alert[0] + ": " + alert[1] + " [" + string.Join("] [", alert, 2, alert.Length - 2) + "]");
            // The native dialog answers through UnitySendMessage after the caller has subscribed.
            Helper.Init();
            Helper.RunOnMainThread(PressFirstButton);
        }

        private static void PressFirstButton()
        {
            MobileNativeAlert alert = MobileNativeAlert.Instance;
            if (alert != null)
                alert.gameObject.SendMessage("AlertButtonClicked", "0");
        }
    }
}
