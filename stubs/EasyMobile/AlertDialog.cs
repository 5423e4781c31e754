// Stand-in for EasyMobile.AlertDialog (EasyMobile's native alert API, not in the source): hands on to the plugin's MobileNativeAlert, whose native side is NativeAlertBridge.
namespace EasyMobile
{
    public static class AlertDialog
    {
        /// <summary>The alert's button presses (0 is the first button).</summary>
        public class AlertDialogHandle
        {
            private readonly MobileNativeAlert alert;

            internal AlertDialogHandle(MobileNativeAlert alert)
            {
                this.alert = alert;
            }

            public event System.Action<int> ButtonPressed
            {
                add { alert.ButtonPressed += value; }
                remove { alert.ButtonPressed -= value; }
            }

            public event System.Action<int> OnComplete
            {
                add { alert.ButtonPressed += value; }
                remove { alert.ButtonPressed -= value; }
            }
        }

        public static bool IsShowing()
        {
            return MobileNativeAlert.Instance != null;
        }

        public static bool IsShowingAlert()
        {
            return IsShowing();
        }

        public static AlertDialogHandle Show(string title, string message)
        {
            return Wrap(MobileNativeAlert.ShowAlertWithButton(title, message));
        }

        public static AlertDialogHandle ShowAlert(string title, string message)
        {
            return Show(title, message);
        }

        public static AlertDialogHandle ShowAlertWithButton(string title, string message)
        {
            return Show(title, message);
        }

        public static AlertDialogHandle ShowTwoButtonAlert(string title, string message, string button1, string button2)
        {
            return Wrap(MobileNativeAlert.CreateTwoButtonAlert(title, message, button1, button2));
        }

        public static AlertDialogHandle CreateTwoButtonAlert(string title, string message, string button1, string button2)
        {
            return ShowTwoButtonAlert(title, message, button1, button2);
        }

        private static AlertDialogHandle Wrap(MobileNativeAlert alert)
        {
            return alert != null ? new AlertDialogHandle(alert) : null;
        }
    }
}
