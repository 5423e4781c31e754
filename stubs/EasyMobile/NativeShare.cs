// Stand-in for EasyMobile's native share sheet (Android/iOS native UI, not available here): logs what was to be shared. Its two methods carry EasyMobile's names, ShareText and ShareImage.
using UnityEngine;

public static class NativeShare
{
    /// <summary>Shares a text or URL.</summary>
    public static void ShareText(string text, string subject)
    {
        Debug.Log("[Share] text: " + text + " (subject: " + subject + ")");
    }

    /// <summary>Shares a file, such as a saved screenshot, with a message.</summary>
    public static void ShareImage(string filePath, string message, string subject)
    {
        Debug.Log("[Share] file: " + filePath + " message: " + message + " (subject: " + subject + ")");
    }
}
