// Stand-in for EasyMobile's native share sheet (Android/iOS native UI, not available here): records and logs what was to be shared. Its two methods keep the names the callers use.
using System.Collections.Generic;
using UnityEngine;

public static class NativeShare
{
    /// <summary>Every share asked for: the file path (null for text), the text or message, the subject.</summary>
    public static readonly List<string[]> Shared = new List<string[]>();

    /// <summary>Shares a text or URL.</summary>
    public static void CIEHIAKDAPB(string text, string subject)
    {
        Shared.Add(new[] { null, text, subject });
        Debug.Log("[Share] text: " + text + " (subject: " + subject + ")");
    }

    /// <summary>Shares a file, such as a saved screenshot, with a message.</summary>
    public static void AIFLFDPHCEO(string filePath, string message, string subject)
    {
        Shared.Add(new[] { filePath, message, subject });
        Debug.Log("[Share] file: " + filePath + " message: " + message + " (subject: " + subject + ")");
    }
}
