/*
 * Switches the app between demo scenes by loading each scene by name, which replaces the current
 * scene, plays the button tap sound through the shared SoundManager instance, and renders a
 * boolean as a sprite and colour beside a text label. DisplayBool relies on the two sprite fields
 * being set on this component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using EasyMobile;

namespace EasyMobile.Demo
{
    /// <summary>
    /// A collection of utility functions used by this demo.
    /// </summary>
    public class DemoUtils : MonoBehaviour
    {
        public void GoHome()
        {
            SceneManager.LoadScene("DemoHome");
        }

        public void AdvertisingDemo() { SceneManager.LoadScene("AdvertisingDemo"); }
        public void NotificationsDemo() { SceneManager.LoadScene("NotificationsDemo"); }
        public void GameServiceDemo() { SceneManager.LoadScene("GameServicesDemo"); }
        public void SharingDemo() { SceneManager.LoadScene("SharingDemo"); }
        public void InAppPurchaseDemo() { SceneManager.LoadScene("InAppPurchasingDemo"); }
        public void GifDemo() { SceneManager.LoadScene("GifDemo"); }

        public void PlayButtonSound()
        {
            SoundManager.Instance.PlaySound(AudioDefinitions.SoundEvent.TapOnButton);
        }

        public void GameServiceDemo_SavedGames()
        {
            SceneManager.LoadScene("GameServicesDemo_SavedGames");
        }

        /// <summary>
        /// DisplayBool shows this sprite tinted green for true and the unchecked sprite tinted red
        /// for false.
        /// </summary>
        public Sprite checkedSprite;
        public Sprite uncheckedSprite;

        public void UtilitiesDemo()
        {
            SceneManager.LoadScene("UtilitiesDemo");
        }

        public void NativeUIDemo()
        {
            SceneManager.LoadScene("NativeUIDemo");
        }

        public void DisplayBool(GameObject item, bool boolean, string content)
        {
            // GetComponentInChildren checks the item itself first, then its descendants, and
            // returns the first match.
            Image image = item.GetComponentInChildren<Image>();
            Text text = item.GetComponentInChildren<UnityEngine.UI.Text>();

            if (image == null || text == null)
            {
                Debug.LogError("Could not found Image or Text component beneath object: " + item.name);
            }

            if (boolean)
            {
                image.sprite = checkedSprite;
                image.color = Color.green;
            }
            else
            {
                image.sprite = uncheckedSprite;
                image.color = Color.red;
            }

            // The label text is set whatever the boolean value is.
            text.text = content;
        }
    }

}
