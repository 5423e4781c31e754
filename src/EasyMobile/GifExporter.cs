/*
 * Exports recorded clips to GIF files and wraps recorder and player calls with null checks.
 * ExportGif checks its input and starts a coroutine on a lazily created persistent singleton. The
 * coroutine adds a job to a shared static table, copies each frame's pixels one frame at a time,
 * then hands the job to global::GifExporter. That class's events update the job's progress and
 * mark it finished. Update passes progress and completion to the caller's callbacks each frame and
 * drops finished jobs.
 */
#pragma warning disable 0618
using UnityEngine;
using AnimatedClip = RenderTextureSet;
using IClipPlayer = IPlayable;
namespace EasyMobile {
	[AddComponentMenu("")]
	[DisallowMultipleComponent]
	public class GifExporter : MonoBehaviour {
		/// <summary>
		/// Creates a persistent "Gif" object on first use; AddComponent runs Awake at once, which
		/// also records the instance.
		/// </summary>
		public static GifExporter Instance{get{
				if (sInstance == null)
				{
					var gif = new GameObject("Gif");
					sInstance = gif.AddComponent<GifExporter>();
					DontDestroyOnLoad(gif);
				}

				return sInstance;
			}}

		/// <summary>
		/// The handlers are static, so OnDisable must remove them or a re-enabled component would
		/// add them twice.
		/// </summary>
		void OnEnable()
		{
			global::GifExporter.ProgressChanged += OnGifExportProgress;
			global::GifExporter.Completed += OnGifExportCompleted;
		}

		static GifExporter sInstance; 

		void OnDisable()
		{
			global::GifExporter.ProgressChanged -= OnGifExportProgress;
			global::GifExporter.Completed -= OnGifExportCompleted;
		}

		void Update()
		{
			// Keys are copied because finished jobs are removed from the dictionary inside the
			// loop, which would break enumeration of the live key collection.
			var keys = new System.Collections.Generic.List<int>(exportingGifs.Keys);

			foreach (var key in keys)
			{
				TextureLoadJob job = exportingGifs[key];
				// IsLoaded is set true when the job is created, so the progress callback fires
				// every frame while the job stays in the table.
				if (job.IsLoaded)
				{
					if (job.ProgressChanged != null)
					{
						job.ProgressChanged(job.Target, job.Progress);
					}
				}

				// OnGifExportCompleted sets IsCancelled; the completion callback gets the path
				// built in DoExportGif, then references are dropped and the job is removed.
				if (job.IsCancelled)
				{
					if (job.StatusChanged != null)
                    {
                        job.StatusChanged(job.Target, job.SourcePath);
                    }

					job.Target = null;
					job.PixelBlocks = null;
					exportingGifs[key] = null;
					exportingGifs.Remove(key);
				}
			}
		}

		/// <summary>
		/// Job table keyed by export id: DoExportGif fills it, the progress handlers update it and
		/// Update empties it.
		/// </summary>
		static System.Collections.Generic.Dictionary<int, TextureLoadJob> exportingGifs = new System.Collections.Generic.Dictionary<int, TextureLoadJob>();

		static int curExportId = 0;

		public static void ExportGif(AnimatedClip clip, string filename, int loop, int quality, System.Threading.ThreadPriority threadPriority, System.Action<AnimatedClip, float> exportProgressCallback, System.Action<AnimatedClip, string> exportCompletedCallback)
		{
			if (clip == null || clip.Textures.Length == 0 || clip.QueryDisposed())
			{
				Debug.LogError("Attempted to export GIF from an empty or disposed clip.");
				return;
			}

			if (string.IsNullOrEmpty(filename))
			{
				Debug.LogError("Exporting GIF failed: filename is null or empty.");
				return;
			}

			// Coroutines need a MonoBehaviour host, so this creates the singleton if it is absent.
			GifExporter.Instance.StartCoroutine(DoExportGif(clip, filename, loop, quality, threadPriority, exportProgressCallback, exportCompletedCallback));
		}

		private static System.Collections.IEnumerator DoExportGif(AnimatedClip clip, string filename, int loop, int quality, System.Threading.ThreadPriority threadPriority, System.Action<AnimatedClip, float> exportProgressCallback, System.Action<AnimatedClip, string> exportCompletedCallback)
		{
			// Any loop value below -1 becomes -1; other values go through unchanged in RetryCount.
			if (loop < -1)
			{
				loop = -1;
			}

			// Quality is clamped to 1..100 and mapped inversely to a factor: quality 100 gives
			// Lerp(30, 1, 1) = 1, and quality 1 gives 29.71, rounded to 30.
			var sampleFac = Mathf.RoundToInt(Mathf.Lerp(30, 1, Mathf.Clamp(quality, 1, 100) / 100.0f));
			var folder = Application.persistentDataPath;
			// The file always goes under persistentDataPath with ".gif" appended to the given
			// name.
			var filepath = System.IO.Path.Combine(folder, filename + ".gif");
			var job = new TextureLoadJob
			{
				FrameIndex = curExportId++,
				Target = clip,
				PixelBlocks = null,
				SourcePath = filepath,
				RetryCount = loop,
				Generation = sampleFac,
				ProgressChanged = exportProgressCallback,
				StatusChanged = exportCompletedCallback,
				Priority = threadPriority,
				IsLoaded = true,
				IsCancelled = false,
				Progress = 0f
			};

			// The id comes from a static counter incremented for each export, so exports running
			// at once get distinct keys.
			exportingGifs.Add(job.FrameIndex, job);

			yield return null;

			Texture2D temp = new Texture2D(clip.Width, clip.Height, TextureFormat.RGB24, false /*no mipmaps*/)
			{
				hideFlags = HideFlags.HideAndDontSave,
				wrapMode = TextureWrapMode.Clamp,
				filterMode = FilterMode.Bilinear,
				anisoLevel = 0
			};

			job.PixelBlocks = new Color32[clip.Textures.Length][];
			for (int i = 0; i < clip.Textures.Length; i++)
			{
				RenderTexture source = clip.Textures[i];
				// ReadPixels copies from the active render texture, so each frame is made active
				// first and the active target is cleared afterwards.
				RenderTexture.active = source;
				temp.ReadPixels(new Rect(0, 0, source.width, source.height), 0, 0);
				temp.Apply();
				RenderTexture.active = null;
				job.PixelBlocks[i] = temp.GetPixels32();
				// Reading covers the first half of the progress range: with 4 frames,
				// UpdateExportProgress stores 0, 0.125, 0.25 and 0.375.
				float progress = (float)i/clip.Textures.Length;
				UpdateExportProgress(job.FrameIndex, progress);
				yield return null;	
			}

			global::GifExporter.StartExportSecondary(job);
			// GetPixels32 returns arrays separate from temp, so the texture can be destroyed once
			// they are gathered.
			Object.Destroy(temp);
		}

		private static void UpdateExportProgress(int id, float progress)
		{
			if (exportingGifs.ContainsKey(id))
			{
				exportingGifs[id].Progress = progress * 0.5f;
			}
		}

		/// <summary>
		/// The second stage maps its progress into 0.5..1, so a reported 0.5 becomes 0.75; ids not
		/// in the table are ignored.
		/// </summary>
		private static void OnGifExportProgress(int id, float progress)
		{
			if (exportingGifs.ContainsKey(id))
			{
				exportingGifs[id].Progress = 0.5f + progress * 0.5f;
			}
		}

		private static void OnGifExportCompleted(int id, string filepath)
		{
			if (exportingGifs.ContainsKey(id))
			{
				exportingGifs[id].IsCancelled = true;
			}
		}

		/// <summary>
		/// Same export with loop fixed at 0.
		/// </summary>
		public static void ExportGif(AnimatedClip clip, string filename, int quality, System.Threading.ThreadPriority threadPriority, System.Action<AnimatedClip, float> exportProgressCallback, System.Action<AnimatedClip, string> exportCompletedCallback)
		{
			ExportGif(clip, filename, 0, quality, threadPriority, exportProgressCallback, exportCompletedCallback);
		}

		private void Awake()
		{
			// Keeps the first instance alive across scene loads and destroys the object of any
			// later duplicate.
			if (sInstance == null)
			{
				sInstance = this;
				DontDestroyOnLoad(this.gameObject);
			}
			else {
				Destroy(this.gameObject);
			}
		}

		void OnDestroy()
		{
			// Clears the reference only for the live instance, so destroying a duplicate leaves it
			// intact, and the next Instance access after this creates a new object.
			if (this == sInstance)
			{
				sInstance = null;
			}
		}

		public static void StartRecording(Recorder recorder)
		{
			if (recorder == null)
			{
				Debug.LogError("StartRecording FAILED: recorder is null.");
				return;
			}

			if (recorder.IsRecording())
			{
				Debug.LogWarning("Attempted to start recording while it is already in progress.");
				return;
			}

			recorder.Record();
		}

		/// <summary>
		/// Returns null when recorder is null, otherwise whatever Stop returns.
		/// </summary>
		public static AnimatedClip StopRecording(Recorder recorder)
		{
			AnimatedClip clip = null;

			if (recorder == null)
			{
				Debug.LogError("StopRecording FAILED: recorder is null.");
			}
			else
			{
				clip = recorder.Stop();
			}

			return clip;
		}

		public static bool IsRecording(Recorder recorder)
		{
			return recorder != null && recorder.IsRecording();
		}

		public static void StopPlayer(IClipPlayer player)
		{
			if (player == null)
			{
				Debug.LogError("Player is null.");
				return;
			}

			player.Stop();
		}

		public static void ResumePlayer(IClipPlayer player)
		{
			if (player == null)
			{
				Debug.LogError("Player is null.");
				return;
			}

			player.Resume();
		}

		public static void PausePlayer(IClipPlayer player)
		{
			if (player == null)
			{
				Debug.LogError("Player is null.");
				return;
			}

			player.Pause();
		}

        /// <summary>
        /// A null player is logged and ignored; otherwise clip, delay and loop go through
        /// unchanged.
        /// </summary>
        public static void PlayClip(IClipPlayer player, AnimatedClip clip, float startDelay = 0, bool loop = true)
		{
			if (player == null)
			{
				Debug.LogError("Player is null.");
				return;
			}

			player.Play(clip, startDelay, loop);
        }
    }
}
