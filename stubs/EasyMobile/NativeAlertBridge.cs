// Stand-in for EasyMobile's native alert dialogs and toasts (Android/iOS native UI, not available here): logs each alert and toast; an alert stays up until the player presses one of its buttons through the game's own callback, `MobileNativeAlert[0].AlertButtonClicked N` (0 is the first button).
using UnityEngine;

namespace EasyMobile
{
    public static class NativeAlertBridge
    {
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
            Debug.Log("[Toast] " + message);
        }

        private static void Show(string[] alert)
        {
            Debug.Log("[Alert] " + alert[0] + ": " + alert[1] + " [" + string.Join("] [", alert, 2, alert.Length - 2) + "]");
        }
    }
}
