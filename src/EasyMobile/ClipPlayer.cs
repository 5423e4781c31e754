using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AnimatedClip = RenderTextureSet;
using IClipPlayer = IPlayable;
using ScaleMode = LayoutMode;

namespace EasyMobile
{
    /// <summary>
    /// A simple <see cref="AnimatedClip"/> player, for animated backgrounds and such. It is not capable of playing
    /// audio. Attach a <see cref="ClipPlayer"/> to an object with a <see cref="MeshRenderer"/> component that you 
    /// want to play your <see cref="AnimatedClip"/> instead of setting the <see cref="Material"/>'s texture yourself.
    /// </summary>
    [DisallowMultipleComponent]
    [RequireComponent(typeof(MeshRenderer))]
    [AddComponentMenu("Easy Mobile/Clip Player")]
    public class ClipPlayer : MonoBehaviour, IClipPlayer
    {
        /// <summary>
        /// Scale behavior when the clip player's assigned <see cref="AnimatedClip"/> is changed at runtime. This setting
        /// affect transform's local scale to ensure aspect ratio.
        /// </summary>
        public ScaleMode ScaleMode
        {
            get { return _scaleMode; }
            set { _scaleMode = value; }
        }

        [SerializeField]
        private ScaleMode _scaleMode = ScaleMode.AutoHeight;
        LayoutMode IPlayable.SizeMode { get { return ScaleMode; } set { ScaleMode = value; } }

        private Material m_Material;
        private IEnumerator m_Cor;
        private bool m_Paused;

        private void Awake()
        {
            // Accessing .material gives this renderer its own material instance, so texture
            // changes do not reach other objects.
            m_Material = GetComponent<MeshRenderer>().material;
        }

        /// <summary>
        /// Play the specified AnimatedClip.
        /// </summary>
        /// <param name="clip">The AnimatedClip to be played.</param>
        /// <param name="skipTime">Extra time in seconds to hold the first frame.</param>
        /// <param name="loop">Whether to loop playback.</param>
        public void Play(
            AnimatedClip clip,
            float skipTime = 0f,
            bool loop = true
        )
        {
            // This check runs before Stop, so an invalid clip leaves the current playback running.
            if (clip == null || clip.Textures.Length == 0 || clip.QueryDisposed())
            {
                Debug.LogError("Attempted to play an empty or disposed clip.");
                return;
            }

            // Stop current playback.
            this.Stop();

            // Adjust scale
            AdjustScale(clip);

            m_Paused = false;
            // The enumerator is kept so Stop can end this exact coroutine.
            m_Cor = CoShowClip(clip, skipTime, loop);
            StartCoroutine(m_Cor);
        }

        /// <summary>
        /// Pause playback.
        /// </summary>
        public void Pause()
        {
            m_Paused = true;
        }

        /// <summary>
        /// Resume a previously paused playback.
        /// </summary>
        public void Resume()
        {
            m_Paused = false;
        }

        /// <summary>
        /// Stop playback.
        /// </summary>
        public void Stop()
        {
            // Stopping does not reset the texture and does nothing when no coroutine is running.
            if (m_Cor != null)
            {
                StopCoroutine(m_Cor);
                m_Cor = null;
            }
        }

        private void AdjustScale(AnimatedClip clip)
        {
            if (_scaleMode == ScaleMode.None)
                return;

            // Casting to float avoids integer division. For a 320x240 clip the ratio is 1.333, so
            // AutoHeight turns an x scale of 4 into a y scale of 3.
            float ratio = (float)clip.Width / (float)clip.Height;
            Vector3 curScale = transform.localScale;
            if (_scaleMode == ScaleMode.AutoHeight)
            {
                curScale.y = curScale.x / ratio;
            }
            else if (_scaleMode == ScaleMode.AutoWidth)
            {
                curScale.x = curScale.y * ratio;
            }

            transform.localScale = curScale;
        }

        private IEnumerator CoShowClip(AnimatedClip clip, float skipTime, bool loop)
        {
            // Each frame stays on screen for 1 / clip.Layers seconds; for example, 20 gives 0.05
            // seconds per frame.
            float ifps = 1.0f / clip.Layers;
            bool inited = false;

            // Play clip
            while (true)
            {
                for (int i = 0; i < clip.Textures.Length; i++)
                {
                    m_Material.mainTexture = clip.Textures[i];

                    // Wait for a while
                    yield return new WaitForSeconds(ifps);

                    // Init skipTime
                    if (skipTime > 0 && !inited && i == 0)
                    {
                        inited = true;
                        yield return new WaitForSeconds(skipTime);
                    }

                    // Hold while paused
                    while (m_Paused)
                    {
                        yield return null;
                    }
                }

                // Without looping, the last frame stays on the material.
                if (!loop)
                {
                    break;
                }
            }
        }
    }
}
