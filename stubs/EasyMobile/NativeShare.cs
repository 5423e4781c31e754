// Stand-in for EasyMobile's native share sheet (Android/iOS native UI, not available here): logs what was to be shared. Its two methods keep the names the callers use.
using UnityEngine;

public static class NativeShare
{
    /// <summary>Shares a text or URL.</summary>
    public static void CIEHIAKDAPB(string text, string subject)
    {
        Debug.Log("[Share] text: " + text + " (subject: " + subject + ")");
    }

    /// <summary>Shares a file, such as a saved screenshot, with a message.</summary>
    public static void AIFLFDPHCEO(string filePath, string message, string subject)
    {
        Debug.Log("[Share] file: " + filePath + " message: " + message + " (subject: " + subject + ")");
    }
}
