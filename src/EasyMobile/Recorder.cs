/*
 * Captures the camera's rendered image into a rolling buffer of render textures while recording,
 * keeping only the latest length-times-fps frames, and hands them out as a clip on Stop. Awake
 * builds the queue and field accessor, then derives the frame count and delay. Setup with
 * arguments reconfigures only while stopped and first discards buffered frames. OnRenderImage runs
 * per rendered frame, always passes the image on, and while recording grabs a frame each time
 * accumulated unscaled time passes the frame delay.
 */
using UnityEngine;
using System.Collections.Generic;
using AnimatedClip = RenderTextureSet;

namespace EasyMobile
{
    [DisallowMultipleComponent]
    [RequireComponent(typeof(Camera))]
    [AddComponentMenu("Easy Mobile/Recorder")]
    public sealed class Recorder : MonoBehaviour
    {
        public enum RecorderState
        {
            Stopped = 1,
            Recording = 2
        }

        [SerializeField]
        private bool _autoHeight = true;
        [SerializeField, MinValue(8f)]
        private int _width = 320;
        [SerializeField, MinValue(8f)]
        private int _height = 480;
        [SerializeField, Range(1, 30)]
        private int _framePerSecond = 15;
        [SerializeField, Range(0.1f, 30f)]
        private float _length = 3f;

        [SerializeField]
        private RecorderState _state = RecorderState.Stopped;

        private Camera _cachedCamera;
        /// <summary>
        /// Buffer capacity; 3 s at 15 fps gives 45 frames.
        /// </summary>
        private int _lengthInFrames;
        /// <summary>
        /// Unscaled seconds accumulated since the last captured frame.
        /// </summary>
        private float _counter;
        private float _frameDelay;
        /// <summary>
        /// Oldest frame first; reused once full, handed to the clip on Stop.
        /// </summary>
        private Queue<RenderTexture> _frameQueue;
        /// <summary>
        /// Writes the serialized fields through lambda selectors.
        /// </summary>
        private FieldAccessor<Recorder> _frameContainer;

        public bool AutoHeight => _autoHeight;

        public int Width => _width;

        public int Height => _height;

        public int FramesPerSecond => _framePerSecond;

        public float Length => _length;

        public RecorderState State => _state;

        public Camera TargetCamera
        {
            get
            {
                if (_cachedCamera == null)
                {
                    _cachedCamera = GetComponent<Camera>();
                }

                return _cachedCamera;
            }
        }

        void Awake()
        {
            Init();
        }

        void Init()
        {
            // The accessor and queue must exist before Setup, which writes through the accessor.
            _frameContainer = new FieldAccessor<Recorder>(this);
            _frameQueue = new Queue<RenderTexture>();

            Setup();
        }

        void OnDestroy()
        {
            _state = RecorderState.Stopped;
            ClearFrameQueue();
        }

        public void Setup(bool autoHeight, int width, int height, int framePerSecond, float length)
        {
            // Returns with every setting unchanged while recording.
            if (_state == RecorderState.Recording)
            {
                Debug.LogWarning("Attempting to init the recorder while a recording is in process.");
                return;
            }

            // Drops frames of the old size so the buffer never mixes resolutions.
            ClearFrameQueue();

            _autoHeight = autoHeight;
            _frameContainer.SetMinInt(x => x._width, width);

            // With auto height the given height is ignored; Setup derives it from the width.
            if (!_autoHeight)
                _frameContainer.SetMinInt(x => x._height, height);

            _frameContainer.SetClampedInt(x => x._framePerSecond, framePerSecond);
            _frameContainer.SetClampedFloat(x => x._length, length);

            Setup();
        }

        void Setup()
        {
            // 3 s at 15 fps gives 45 frames and a delay of about 0.0667 s.
            _lengthInFrames = Mathf.RoundToInt(_length * _framePerSecond);
            _frameDelay = 1.0f / _framePerSecond;
            // Reset so the first capture waits a full frame delay.
            _counter = 0f;

            if (_autoHeight)
                _frameContainer.SetMinInt(x => x._height, CalculateAutoHeight(_width, TargetCamera));
        }

        public void Record()
        {
            // The queue is left as is; after Stop it is already empty.
            _state = RecorderState.Recording;
        }

        public AnimatedClip Stop()
        {
            _state = RecorderState.Stopped;

            if (_frameQueue.Count == 0)
            {
                Debug.LogWarning("Nothing recorded, an empty clip will be returned.");
            }

            var clip = new AnimatedClip(
                this._width,
                _height,
                _framePerSecond,
                _frameQueue.ToArray()
            );

            // Clears only the references; the textures now belong to the clip and are not released
            // here.
            _frameQueue.Clear();

            return clip;
        }

        public bool IsRecording()
        {
            return _state == RecorderState.Recording;
        }

        void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            if (_state != RecorderState.Recording)
            {
                Graphics.Blit(src, dst);
                return;
            }

            // Unscaled time keeps the capture rate independent of Time.timeScale.
            _counter += Time.unscaledDeltaTime;
            if (_counter >= _frameDelay)
            {
                // Subtracting keeps the leftover time, e.g. 0.08 minus 0.0667 leaves 0.0133, so
                // the average rate tracks the fps; only one frame is taken per render.
                _counter -= _frameDelay;

                RenderTexture rt = null;
                // Once full, the oldest texture is recycled, bounding memory to the last Length
                // seconds.
                if (_frameQueue.Count >= _lengthInFrames)
                {
                    rt = _frameQueue.Dequeue();
                }

                if (rt == null)
                {
                    rt = new RenderTexture(_width, _height, 0, RenderTextureFormat.ARGB32);
                    rt.wrapMode = TextureWrapMode.Clamp;
                    rt.filterMode = FilterMode.Bilinear;
                    rt.anisoLevel = 0;
                }
                else
                {
                    // Tells the GPU the old pixels need not be preserved before overwriting.
                    rt.DiscardContents();
                }

                Graphics.Blit(src, rt);
                _frameQueue.Enqueue(rt);
            }

            // Always blits to the destination so the camera output is shown whether or not a frame
            // was captured.
            Graphics.Blit(src, dst);
        }

        void DestroyFrame(Object c)
        {
            Object.Destroy(c);
        }

        void ClearFrameQueue()
        {
            if (_frameQueue != null)
            {
                foreach (var f in _frameQueue)
                {
                    // Releases GPU memory before destroying the texture object.
                    f.Release();
                    DestroyFrame(f);
                }
                _frameQueue.Clear();
            }
        }

        public static float EstimateMemoryUse(int width, int height, int framePerSecond, float length)
        {
            float MegaByte = 1048576f;

            // 320x480 at 15 fps for 3 s: 45 frames of 614400 bytes, about 26.37 MB.
            float mem = framePerSecond * length;
            // RGBA contains 4 channel
            mem *= width * height * 4;

            return mem / MegaByte;
        }

        public static int CalculateAutoHeight(int width, Camera contextCamera)
        {
            // Aspect is width over height, so width 320 at 16:9 gives 180.
            return Mathf.RoundToInt(width / contextCamera.aspect);
        }
    }
}
