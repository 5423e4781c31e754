/*
 * Shows native alert dialogs one at a time and reports the pressed button's index through an
 * event. Each show method returns null while the static instance is set. Otherwise it creates a
 * new GameObject carrying this component, records it as the instance, and asks NativeAlertBridge
 * to display a one-, two- or three-button dialog. When AlertButtonClicked runs, the instance is
 * cleared, ButtonPressed subscribers are notified and the GameObject is destroyed, which lets the
 * next alert open. NativeAlerts at the end is a public static front that forwards to the internal
 * methods.
 */
using UnityEngine;
using System;

namespace EasyMobile
{
    [AddComponentMenu("")] // Hide MobileNativeAlert in the Component menu
    [Obsolete("This class was deprecated in Easy Mobile Pro 1.2.0. Please use EasyMobile.NativeUI.AlertPopup instead.")]
    public class MobileNativeAlert : MonoBehaviour
    {
        // Internal use only, plugins will handle alert buttons using provided events
        public event Action<int> ButtonPressed = OnAlertButtonClicked;
        /// <summary>
        /// Name given to every alert GameObject created by the show methods.
        /// </summary>
        private static readonly string strClass = "MobileNativeAlert";

        /// <summary>
        /// Hidden from debugger variable views; the Instance property, GetInstance,
        /// GetActiveInstance and GetCurrentInstance all read this one field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static MobileNativeAlert instance;
        /// <summary>
        /// Set from the moment a show method creates an alert until a button press is handled, and
        /// checked by every show method to allow only one alert at a time.
        /// </summary>
        public static MobileNativeAlert Instance
        {
            get { return MobileNativeAlert.instance; }
            // Only this class can assign it; SetInstance writes the same field.
            private set { instance = value; }
        }

        /// <summary>
        /// Raises the alert button clicked event.
        /// </summary>
        /// <param name="buttonIdx">Button idx.</param>
        void AlertButtonClicked(string buttonIdx)
        {
            // Destroy instance object
            MobileNativeAlert.Instance = null;

            // Notify event
            ButtonPressed(Convert.ToInt16(buttonIdx));

            // Instance was cleared before the event was raised, so a handler may open the next
            // alert from inside its callback, and the GameObject goes only after handlers ran.
            // ButtonPressed starts with a private no-op handler that outside code cannot
            // unsubscribe, so raising it never hits a null delegate. The index arrives as text
            // through Convert.ToInt16: null gives 0, and non-numeric text throws before this line,
            // leaving the object in place.
            Destroy(gameObject);
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        /// <param name="buttonIdx">Button index.</param>
        private static void OnAlertButtonClicked(int buttonIdx)
        {}

        /// <summary>
        /// Returns null, showing nothing, when an alert is already up; otherwise the returned
        /// component is the one whose ButtonPressed reports the choice, for example 2 for a third
        /// button if the bridge numbers from zero.
        /// </summary>
        internal static MobileNativeAlert ShowThreeButtonAlert(string title, string message, string yes, string no, string cancel)
        {
            if (MobileNativeAlert.Instance != null)
            {
                return null;
            }

            // The instance is recorded before the native call, so any show request made during
            // that call is already refused.
            SetInstance(new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>());

            NativeAlertBridge.ShowThreeButtonAlert(title, message, yes, no, cancel);

            return MobileNativeAlert.Instance;
        }

        /// <summary>
        /// One-button variant; GetInstance reads the same field the Instance property does, so the
        /// guard is identical.
        /// </summary>
        internal static MobileNativeAlert ShowSimpleAlert(string title, string message, string yes)
        {
            if (MobileNativeAlert.GetInstance() != null)
            {
                return null;
            }

            MobileNativeAlert.Instance = new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>();

            NativeAlertBridge.ShowOneButtonAlert(title, message, yes);

            return MobileNativeAlert.GetActiveInstance();
        }

        internal static MobileNativeAlert CreateAlert(string title, string message, string yes)
        {
            if (MobileNativeAlert.Instance != null)
            {
                return null;
            }

            MobileNativeAlert.Instance = new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>();

            NativeAlertBridge.ShowOneButtonAlert(title, message, yes);

            return MobileNativeAlert.Instance;
        }

        /// <summary>
        /// Same flow as CreateAlert, reached through GetActiveInstance, SetInstance and
        /// GetCurrentInstance, which all touch the single static field.
        /// </summary>
        internal static MobileNativeAlert EnsureAndShowAlert(string title, string message, string yes)
        {
            if (MobileNativeAlert.GetActiveInstance() != null)
            {
                return null;
            }

            SetInstance(new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>());

            NativeAlertBridge.ShowOneButtonAlert(title, message, yes);

            return MobileNativeAlert.GetCurrentInstance();
        }

        internal static MobileNativeAlert CreateAlertInstance(string title, string message, string yes)
        {
            if (MobileNativeAlert.Instance != null)
            {
                return null;
            }

            MobileNativeAlert.Instance = new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>();

            NativeAlertBridge.ShowOneButtonAlert(title, message, yes);

            return MobileNativeAlert.GetInstance();
        }

        public static MobileNativeAlert GetInstance()
        {
            return MobileNativeAlert.instance;
        }

        internal static MobileNativeAlert CreateThreeButtonAlert(string title, string message, string yes, string no, string cancel)
        {
            if (MobileNativeAlert.Instance != null)
            {
                return null;
            }

            MobileNativeAlert.Instance = new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>();

            NativeAlertBridge.ShowThreeButtonAlert(title, message, yes, no, cancel);

            return MobileNativeAlert.Instance;
        }

        /// <summary>
        /// Shows one button labelled "OK" through EnsureAndShowAlert, so it also returns null while
        /// another alert is open.
        /// </summary>
        internal static MobileNativeAlert ShowAlertWithDefaultIcon(string title, string message)
        {
            return EnsureAndShowAlert(title, message, "OK");
        }

        internal static MobileNativeAlert EnsureThreeButtonAlert(string title, string message, string yes, string no, string cancel)
        {
            if (MobileNativeAlert.GetActiveInstance() != null)
            {
                return null;
            }

            SetInstance(new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>());

            NativeAlertBridge.ShowThreeButtonAlert(title, message, yes, no, cancel);

            return MobileNativeAlert.GetActiveInstance();
        }

        private static void SetInstance(MobileNativeAlert value)
        {
            MobileNativeAlert.instance = value;
        }

        /// <summary>
        /// Two-button form; the result is null or the new component exactly as in the three-button
        /// methods.
        /// </summary>
        internal static MobileNativeAlert CreateTwoButtonAlert(string title, string message, string yes, string no)
        {
            if (MobileNativeAlert.Instance != null)
            {
                return null;
            }

            MobileNativeAlert.Instance = new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>();

            NativeAlertBridge.ShowTwoButtonAlert(title, message, yes, no);

            return MobileNativeAlert.Instance;
        }

        internal static MobileNativeAlert ShowAlertWithButton(string title, string message)
        {
            return CreateAlert(title, message, "OK");
        }

        /// <summary>
        /// Forwards message and isLong unchanged to the bridge and does not touch Instance, so the
        /// one-alert guard stays as it was.
        /// </summary>
        internal static void DismissAlert(string message, bool isLong = false)
        {
            NativeAlertBridge.DismissAlert(message, isLong);
        }

        public static MobileNativeAlert GetActiveInstance()
        {
            return MobileNativeAlert.instance;
        }

        /// <summary>
        /// Identical to DismissAlert; both reach the same bridge call.
        /// </summary>
        internal static void DismissActiveAlert(string message, bool isLong = false)
        {
            NativeAlertBridge.DismissAlert(message, isLong);
        }

        public static MobileNativeAlert GetCurrentInstance()
        {
            return MobileNativeAlert.instance;
        }

        internal static MobileNativeAlert CreateThreeButtonAlertInstance(string title, string message, string yes, string no, string cancel)
        {
            if (MobileNativeAlert.Instance != null)
            {
                return null;
            }

            MobileNativeAlert.Instance = new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>();

            NativeAlertBridge.ShowThreeButtonAlert(title, message, yes, no, cancel);

            return MobileNativeAlert.GetActiveInstance();
        }

        /// <summary>
        /// Guard and result go through GetCurrentInstance and GetInstance, both of which return the
        /// shared field.
        /// </summary>
        internal static MobileNativeAlert EnsureTwoButtonAlert(string title, string message, string yes, string no)
        {
            if (MobileNativeAlert.GetCurrentInstance() != null)
            {
                return null;
            }

            SetInstance(new GameObject(MobileNativeAlert.strClass).AddComponent<MobileNativeAlert>());

            NativeAlertBridge.ShowTwoButtonAlert(title, message, yes, no);

            return MobileNativeAlert.GetInstance();
        }
    } //MobileNativeAlert
} //namespace

/// <summary>
/// Public static entry points that map popup names onto MobileNativeAlert's internal creators;
/// every show method here returns null while an alert is already showing.
/// </summary>
[Obsolete("This class was deprecated in Easy Mobile Pro 1.2.0. Please use EasyMobile.NativeUI instead.")]
public static class NativeAlerts
{
    public static EasyMobile.MobileNativeAlert ShowThreeButtonPopup(string title, string message, string yes, string no, string cancel)
    {
        return EasyMobile.MobileNativeAlert.CreateThreeButtonAlert(title, message, yes, no, cancel);
    }

    public static EasyMobile.MobileNativeAlert ShowTwoButtonPopup(string title, string message, string yes, string no)
    {
        return EasyMobile.MobileNativeAlert.CreateTwoButtonAlert(title, message, yes, no);
    }

    public static EasyMobile.MobileNativeAlert ShowSingleButtonPopup(string title, string message, string yes)
    {
        return EasyMobile.MobileNativeAlert.CreateAlert(title, message, yes);
    }

    public static EasyMobile.MobileNativeAlert ShowOkPopup(string title, string message)
    {
        // The "OK" label comes from ShowAlertWithButton, which delegates to CreateAlert.
        return EasyMobile.MobileNativeAlert.ShowAlertWithButton(title, message);
    }

    public static void DismissPopup(string message, bool isLong = false)
    {
        // Passes straight through to the bridge's dismiss call with the same arguments.
        EasyMobile.MobileNativeAlert.DismissAlert(message, isLong);
    }
}
