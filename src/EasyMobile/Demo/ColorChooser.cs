/*
 * Broadcasts this button's image color when clicked: Start wires the click to SelectColor, which
 * raises the shared static ColorSelected event.
 */
using EasyMobile;
using UnityEngine;
using UnityEngine.UI;
using System;

namespace EasyMobile.Demo
{
    [RequireComponent(typeof(Button))]
    [RequireComponent(typeof(Image))]
    public class ColorChooser : MonoBehaviour
    {
        /// <summary>
        /// The empty default handler keeps the event non-null, so raising it without subscribers
        /// does not throw.
        /// </summary>
        public static event Action<Color> ColorSelected = (color) => { };

        private Image mImage;
        private Button mButton;

        // Use this for initialization
        void Start()
        {
            mImage = GetComponent<Image>();
            mButton = GetComponent<Button>();

            mButton.onClick.AddListener(SelectColor);
        }

        public void SelectColor()
        {
            // Reads the color at click time, so later tints are sent.
            ColorSelected(mImage.color);
        }
    }
}
