using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class AsyncImageDownload : MonoBehaviour
{
	public string url = string.Empty;

	public Dictionary<string, Sprite> spriteHolder = new Dictionary<string, Sprite>();

	public UnityEngine.UI.Image image;

	private static AsyncImageDownload ablesInstance = null;

	public static AsyncImageDownload Instance
	{
		get
		{
			if (AsyncImageDownload.ablesInstance == null)
			{
				// Coroutines run on this component, so DontDestroyOnLoad keeps them alive across
				// scene loads.
				GameObject gameObject = new GameObject("AsyncImageLoad");
				AsyncImageDownload.ablesInstance = gameObject.AddComponent<AsyncImageDownload>();
				UnityEngine.Object.DontDestroyOnLoad(gameObject);
				AsyncImageDownload.ablesInstance.Init();
			}
			return AsyncImageDownload.ablesInstance;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public static AsyncImageDownload GetInstance()
	{
		return Instance;
	}

	/// <summary>
	/// Splits the pattern string at '|' and searches once per pattern, so JPG paths come before PNG
	/// paths.
	/// </summary>
	private List<string> GetLocalImagePaths()
	{
		List<string> list = new List<string>();
		string text = "*.JPG|*.PNG";
		char[] separator = new char[1] { '|' };
		string[] array = text.Split(separator);
		for (int i = 0; i < array.Length; i++)
		{
			string[] files = Directory.GetFiles(Application.dataPath + "/图片", array[i]);
			for (int j = 0; j < files.Length; j++)
			{
				list.Add(files[j]);
				UnityEngine.Debug.Log("图片路径为     " + files[j]);
			}
			UnityEngine.Debug.Log("一共读取到" + files.Length + "张图片");
		}
		return list;
	}

	private static byte[] ReadFileBytes(string path)
	{
		FileStream fileStream = new FileStream(path, FileMode.Open);
		byte[] array = new byte[fileStream.Length];
		fileStream.Read(array, 0, array.Length);
		fileStream.Close();
		return array;
	}

	public void SetAsyncImage(string url, UnityEngine.UI.Image image)
	{
		// Both load paths use the same name, the URL's hash code under ImageCacheDirectory.
		if (File.Exists(ImageCacheDirectory + url.GetHashCode()))
		{
			StartCoroutine(LoadCachedSprite(url, image));
			return;
		}
		StartCoroutine(DownloadImage(url, image));
	}

	private IEnumerator DownloadImage(string sourceUrl, UnityEngine.UI.Image targetImage)
	{
		UnityEngine.Debug.Log("downloading new image :" + ImageCacheDirectory + sourceUrl.GetHashCode());
		WWW request = new WWW(sourceUrl);
		yield return request;
		if (!string.IsNullOrEmpty(request.error))
		{
			yield break;
		}
		// LoadImage resizes this 2x2 texture to the decoded size; if decoding fails, the target
		// image is left unchanged.
		Texture2D texture = new Texture2D(2, 2);
		if (!texture.LoadImage(request.bytes))
		{
			yield break;
		}
		byte[] pngBytes = texture.EncodeToPNG();
		File.WriteAllBytes(ImageCacheDirectory + sourceUrl.GetHashCode(), pngBytes);
		Sprite sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0f, 0f));
		yield return 10;
		targetImage.sprite = sprite;
	}

	private IEnumerator LoadCachedSprite(string sourceUrl, UnityEngine.UI.Image targetImage)
	{
		// Only this coroutine fills spriteHolder, so the first cache hit after a download still
		// reads the file.
		if (spriteHolder.ContainsKey(sourceUrl))
		{
			targetImage.sprite = spriteHolder[sourceUrl];
			yield break;
		}
		string requestUrl = "file://" + ImageCacheDirectory + sourceUrl.GetHashCode();
		UnityEngine.Debug.Log("getting local image: " + requestUrl);
		WWW request = new WWW(requestUrl);
		yield return request;
		Texture2D texture = request.texture;
		Sprite sprite = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0f, 0f));
		targetImage.sprite = sprite;
		spriteHolder.Add(sourceUrl, sprite);
	}

	public string ImageCacheDirectory => Application.persistentDataPath + "/ImageCache/";

	public bool Init()
	{
		if (!Directory.Exists(Application.persistentDataPath + "/ImageCache/"))
		{
			Directory.CreateDirectory(Application.persistentDataPath + "/ImageCache/");
		}
		return true;
	}

	/// <summary>
	/// Cache files stay on disk, so later calls reload them from there.
	/// </summary>
	public void ClearAllSprite()
	{
		spriteHolder.Clear();
	}
}
