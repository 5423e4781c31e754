/*
 * Captures all or part of the screen into a texture, encodes it as PNG in the app's persistent
 * data folder and passes that file to NativeShare. The full-screen overloads forward to the
 * rectangle overloads with origin 0,0 and the current screen size. A capture runs
 * CaptureScreenTexture, then CaptureScreenToFile, which writes the PNG and destroys the texture,
 * then ShareFile.
 */
using System.IO;
using UnityEngine;

public static class ScreenshotShare
{
    public static void ShareText(string text, string title = "")
    {
        NativeShare.ShareText(text, title);
    }
    public static void ShareMessage(string message, string title = "")
    {
        NativeShare.ShareText(message, title);
    }
    public static void ShareFile(string filePath, string message, string title = "")
    {
        NativeShare.ShareImage(filePath, message, title);
    }
    public static string CaptureScreenAndShare(string fileName, string message, string title = "")
    {
        return CaptureScreenAndShare(0, 0, Screen.width, Screen.height, fileName, message, title);
    }
    public static string CaptureScreenAndShare(float x, float y, float width, float height, string fileName, string message, string title = "")
    {
        string filePath = CaptureScreenToFile(x, y, width, height, fileName);
        if (filePath != null)
        {
            ShareFile(filePath, message, title);
        }
        return filePath;
    }
    public static string SaveTextureAndShare(Texture2D texture, string fileName, string message, string title = "")
    {
        byte[] bytes = texture.EncodeToPNG();
        // The name gets ".png" appended, so "score" becomes score.png inside persistentDataPath.
        string filePath = Path.Combine(Application.persistentDataPath, fileName + ".png");
        FileIO.WriteBytes(filePath, bytes);
        // The caller's texture is left alive here, unlike the texture created inside
        // CaptureScreenToFile.
        ShareFile(filePath, message, title);
        return filePath;
    }
    public static string CaptureScreenToFile(string fileName)
    {
        return CaptureScreenToFile(0, 0, Screen.width, Screen.height, fileName);
    }
    public static string CaptureScreenToFile(float x, float y, float width, float height, string fileName)
    {
        string directory = Application.persistentDataPath;
        Texture2D texture = CaptureScreenTexture(x, y, width, height);
        byte[] bytes = texture.EncodeToPNG();
        string filePath = Path.Combine(directory, fileName + ".png");
        FileIO.WriteBytes(filePath, bytes);

        // The texture was created only for this capture, so it is destroyed once its bytes are
        // written.
        UnityEngine.Object.Destroy(texture);
        texture = null;
        
        return filePath;
    }
    public static Texture2D CaptureScreenTexture()
    {
        return CaptureScreenTexture(0, 0, Screen.width, Screen.height);
    }
    public static Texture2D CaptureScreenTexture(float x, float y, float width, float height)
    {
        // The float size is truncated by the casts, so 100.7 becomes 100; RGB24 stores no alpha.
        Texture2D texture = new Texture2D((int)width, (int)height, TextureFormat.RGB24, false);
        // Pixels are copied from the active render target, starting at x,y, into the texture's 0,0
        // corner.
        texture.ReadPixels(new Rect(x, y, width, height), 0, 0);
        texture.Apply();
        return texture;
    }
}
