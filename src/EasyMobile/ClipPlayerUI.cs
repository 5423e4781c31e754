/*
 * Plays a clip by running a coroutine that swaps the texture of the sibling RawImage at a fixed
 * interval, optionally holding the first frame once and looping. Play checks the clip, stops any
 * running coroutine, resizes the RectTransform to the clip's aspect ratio, then starts a fresh
 * coroutine. Pause and Resume only toggle a flag that the coroutine polls after each frame. Awake
 * must run before Play, because the image and transform are cached there.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using System.Collections;
using AnimatedClip = RenderTextureSet;
using IClipPlayer = IPlayable;
using ScaleMode = LayoutMode;

namespace EasyMobile
{
    /// <summary>
    /// UI playback component for playing an <see cref="AnimatedClip"/>.
    /// </summary>
    [RequireComponent(typeof(RawImage))]
    [DisallowMultipleComponent]
    [AddComponentMenu("Easy Mobile/Clip Player (UI)")]
    public class ClipPlayerUI : MonoBehaviour, IClipPlayer
    {
        [SerializeField]
        ScaleMode _scaleMode = ScaleMode.AutoHeight;

        #region Class members

        RawImage _rawImage;
        RectTransform _rectTransform;
        /// <summary>
        /// Keeps the exact enumerator so Stop can end this instance; null before the first Play and
        /// after Stop.
        /// </summary>
        IEnumerator _playCoroutine;
        bool _isPaused;

        public ScaleMode ResizeMode { get { return _scaleMode; } set { _scaleMode = value; } }
        LayoutMode IPlayable.SizeMode { get { return ResizeMode; } set { ResizeMode = value; } }

        #endregion

        #region The public interfaces

        /// <summary>
        /// Stop the playback coroutine entirely.
        /// </summary>
        public void Stop()
        {
            if (_playCoroutine != null)
            {
                StopCoroutine(_playCoroutine);
                _playCoroutine = null;
            }
        }

        /// <summary>
        /// Play a clip, holding its first frame for the given delay.
        /// </summary>
        /// <param name="clip">Clip.</param>
        /// <param name="delay">Delay in seconds to hold the first frame.</param>
        /// <param name="loop">If set to <c>true</c> loop.</param>
        public void Play(AnimatedClip clip, float delay = 0f, bool loop = true)
        {
            // The null check comes first, so Textures is never read on a null clip.
            if (clip == null || clip.Textures.Length == 0 || clip.QueryDisposed())
            {
                Debug.LogError("Attempted to play an empty or disposed clip.");
                return;
            }
                
            // Stopping first keeps a single coroutine writing to the image.
            Stop();
            SetScalePlayer(clip);

            // Cleared so that a pause left over from an earlier clip cannot freeze the new one.
            _isPaused = false;
            _playCoroutine = StartDelayedPlay(clip, delay, loop);
            StartCoroutine(_playCoroutine);
        }

        /// <summary>
        /// Pause this playback.
        /// </summary>
        public void Pause()
        {
            _isPaused = true;
        }

        /// <summary>
        /// Resume this playback.
        /// </summary>
        public void Resume()
        {
            _isPaused = false;
        }

        #endregion

        #region Play loop

        IEnumerator StartDelayedPlay(AnimatedClip clip, float delay, bool loop)
        {
            // The interval is the reciprocal of clip.Layers, e.g. 20 gives 0.05 seconds per frame.
            float frameInterval = 1f / clip.Layers;
            bool delayStarted = false;

            do
            {
                for (int i = 0; i < clip.Textures.Length; ++i)
                {
                    _rawImage.texture = clip.Textures[i];
                    // Each texture stays up for the interval before the delay and pause checks
                    // run.
                    yield return new WaitForSeconds(frameInterval);

                    // Hold the first frame for the given delay, once.
                    if (delay > 0f && !delayStarted && i == 0)
                    {
                        delayStarted = true;
                        // The hold adds to the normal interval, e.g. 0.05 + 1 = 1.05 seconds on
                        // the first frame.
                        yield return new WaitForSeconds(delay);
                    }

                    // A pause takes effect only at frame boundaries, and the current texture stays
                    // shown meanwhile.
                    while (_isPaused)
                        yield return null;
                }
            } while (loop);
        }

        #endregion

        #region Internal

        void Awake()
        {
            _rawImage = GetComponent<RawImage>();
            _rectTransform = GetComponent<RectTransform>();
        }

        void SetScalePlayer(AnimatedClip clip)
        {
            if (clip == null)
            {
                Debug.LogError("Could not resize player: clip is null.");
                return;
            }

            if (_scaleMode == ScaleMode.None)
                return;

            // E.g. a 640x480 clip gives about 1.333.
            var clipAspect = (float)clip.Width / (float)clip.Height;

            if (_scaleMode == ScaleMode.AutoHeight)
            {
                // Width is kept and height is derived, e.g. a width of 300 gives a height of 225.
                _rectTransform.sizeDelta = new Vector2(_rectTransform.sizeDelta.x, _rectTransform.sizeDelta.x / clipAspect);
            }
            else if (_scaleMode == ScaleMode.AutoWidth)
            {
                // Height is kept and width is derived, e.g. a height of 225 gives a width of 300;
                // any mode other than these two leaves the size unchanged.
                _rectTransform.sizeDelta = new Vector2(_rectTransform.sizeDelta.y * clipAspect, _rectTransform.sizeDelta.y);
            }
        }
        #endregion
    }
}
