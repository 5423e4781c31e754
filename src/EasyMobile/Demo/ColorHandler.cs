/*
 * Cycles the background colour of its object, tinting a mesh renderer's material when one exists
 * and otherwise a UI Image. Start caches both and launches one endless coroutine. Each pass draws
 * a random entry from colors that differs from the current colour and blends toward it over
 * lerpTime seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace EasyMobile.Demo
{
    /**
     * ColorHandler to change background color automatic
     */
    [DisallowMultipleComponent,AddComponentMenu("")]
    public class ColorHandler : MonoBehaviour
    {

        public float lerpTime = 1f;
        public Color[] colors;

        Image bgMask;
        Material rendererMaterial;
        Color startColor;    

        IEnumerator Lerp(float aTime)
        {
            while (true)
            {
                // Starting from the live colour lets each blend continue from where the last one
                // ended; the material wins if both exist.
                if (rendererMaterial != null)
                    startColor = rendererMaterial.color;
                else if (bgMask != null)
                    startColor = bgMask.color;

                Color targetColor = colors[UnityEngine.Random.Range(0,colors.Length)];
                // Redraw until the target differs from the start, so every pass changes the
                // colour whenever the array holds a different one.
                while (targetColor == startColor && HasOtherColor(startColor))
                {
                    targetColor = colors[UnityEngine.Random.Range(0, colors.Length)];
                }   

                float timeStep = 0f;
                while (timeStep < aTime)
                {

                    timeStep += Time.deltaTime;

                    // Example: aTime 1 with 0.3 s frames gives fractions 0.3, 0.6, 0.9 and 1.2;
                    // Color.Lerp clamps 1.2 to 1, so the pass ends exactly on the target.
                    Color newColor = Color.Lerp(startColor, targetColor, timeStep / aTime);
                    if (rendererMaterial != null)
                        rendererMaterial.color = newColor;
                    else if (bgMask != null)
                        bgMask.color = newColor;

                    yield return null;
                }
            }
        }

        private bool HasOtherColor(Color c)
        {
            // Stops at the first entry that differs from c, so the redraw loop cannot spin forever
            // when every entry equals the start colour.
            foreach (Color x in colors)
                if (x != c)
                    return true;
            return false;
        }

        void Start()
        {
            bgMask = GetComponent<Image>();
            MeshRenderer aRenderer = GetComponent<MeshRenderer>();
            if (aRenderer != null)
            {
                rendererMaterial = aRenderer.material;
            }

            StartCoroutine(Lerp(lerpTime));
        }
    }
}
