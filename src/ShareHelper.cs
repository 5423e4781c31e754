/*
 * Wraps native sharing and screen capture for a Unity app. The text and file methods forward to
 * NativeShare. The screenshot methods read screen pixels into a texture, encode it as PNG under
 * Application.persistentDataPath and pass that path to ShareFile. Each overload without
 * coordinates uses the full screen, from (0, 0) to Screen.width by Screen.height.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
/// <summary>
/// Screenshot. 截屏
/// </summary>
[System.Obsolete("This class is deprecated in Easy Mobile Pro 1.2.0. Please use EasyMobile.SharingUtility instead.")]
public static class ShareHelper {
	#region 分享文字
	public static void ShareText(string text, string subject = "")
	{
		NativeShare.ShareText(text, subject);
	}
	#endregion
	#region 分享文字
	/// <summary>
	/// Makes the same call as ShareText; only the parameter name differs.
	/// </summary>
	public static void ShareMessage(string message, string subject = "")
	{
		NativeShare.ShareText(message, subject);
	}
	#endregion
	#region 分享文件
	public static void ShareFile(string filePath, string message, string subject = "")
	{
		NativeShare.ShareImage(filePath, message, subject);
	}
	#endregion
	#region 指定文字 图片 全屏
	public static string ShareScreenshot(string filename, string message, string subject = "")
	{
		return ShareScreenshot(0, 0, Screen.width, Screen.height,filename, message, subject);
	}
	#endregion


	#region 指定文字 图片 截图区域
	/// <summary>
	/// Saves first, then shares, and returns the saved path either way.
	/// </summary>
	public static string ShareScreenshot(float x,float y,float width,float height,string filename, string message, string subject = "")
	{
		string path = CaptureScreenshot(x, y, width, height, filename);
		if (path != null)
		{
			ShareFile(path, message, subject);
		}
		return path;
	}
	#endregion


	#region 截图生成图片
	/// <summary>
	/// The caller keeps ownership of texture, which is encoded but not destroyed here.
	/// File.WriteAllBytes overwrites any earlier file with the same name.
	/// </summary>
	public static string ShareTexture( Texture2D texture, string filename, string message, string subject = "")
	{
		byte[] bytes = texture.EncodeToPNG();
		string screenshotFilename = Path.Combine(Application.persistentDataPath, filename + ".png");
		File.WriteAllBytes(screenshotFilename, bytes);

        ShareFile(screenshotFilename, message, subject);

		return screenshotFilename;
	}
	#endregion

	#region 截图生成图片
	public static string CaptureScreenshot(string filename)
	{
		return CaptureScreenshot(0, 0, Screen.width, Screen.height, filename);
	}
	#endregion
	#region 截图生成图片
	/// <summary>
	/// Destroys the temporary texture after encoding, so only the PNG remains. The name gets .png
	/// appended, so "shot" becomes persistentDataPath/shot.png.
	/// </summary>
	public static string CaptureScreenshot(float x,float y,float width,float height,string filename)
	{
		string persistentDataPath = Application.persistentDataPath;
		Texture2D texture = ReadScreenTexture(x, y, width, height);
		byte[] bytes = texture.EncodeToPNG();
		string screenshotFilename = Path.Combine(persistentDataPath, filename + ".png");
		FileIO.WriteBytes(screenshotFilename, bytes);
		Object.Destroy(texture);
		texture = null;
		return screenshotFilename;
	}
	#endregion

	#region  截屏 
	public static Texture2D ReadScreenTexture()
	{
		return ReadScreenTexture(0, 0, Screen.width, Screen.height);
	}
	#endregion
	#region  截屏 
	/// <summary>
	/// Sizes are cut to int, so 100.7 becomes 100, and the rectangle uses Unity's bottom-left
	/// screen origin. The returned texture belongs to the caller, who must destroy it.
	/// </summary>
	public static Texture2D ReadScreenTexture(float x,float y,float width,float height)
	{
		Texture2D texture = new Texture2D((int)width, (int)height, TextureFormat.RGB24, false);
		texture.ReadPixels(new Rect(x, y, width, height), 0, 0);
		texture.Apply();
		return texture;
	}
	#endregion


}
