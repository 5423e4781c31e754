/*
 * Unity demo behaviour whose public methods serve as UI handlers for screenshot capture and
 * sharing calls on ScreenshotShare. SaveScreenshot stores the captured file path, and
 * ShareScreenshot later reuses it. OneStepSharing captures and shares in one call. While enabled,
 * it redraws a clock label every frame and tints its image whenever ColorChooser raises a colour.
 */
using EasyMobile;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace EasyMobile.Demo
{
	public class SharingDemo : MonoBehaviour
	{	
		
        string screeenshotFileName    = "EM_Screenshot";
        string oneStepScreenshotFileName = "EM_OneStepScreenshot";
        /// <summary>
        /// screenshotPath stays null until GetTimerNow stores a capture result, which is why
        /// ShareScreenshot checks it before sharing.
        /// </summary>
        private string screenshotPath, message = "This is a sample sharing message #sampleshare", text = "Hello from Easy Mobile!";
        private string url = "http://u3d.as/Dd2";
        public Image clockRect;
        public Text clockText;
        #region Helpers
        IEnumerator GetTimerNow()
        {
            // Waiting for the end of the frame lets the capture run after the frame has finished
            // rendering.
            yield return new WaitForEndOfFrame();
            screenshotPath = ScreenshotShare.CaptureScreenToFile(screeenshotFileName);
            AlertDialog.ShowAlert("Alert", "A new screenshot was saved at " + screenshotPath);
        }
        #endregion
        public void SaveScreenshot()
        {
            StartCoroutine(GetTimerNow());
        }
        public void OneStepSharing()
        {
            StartCoroutine(TakeScreenshotOneStep());
        }

        // Use this for getting the screenshot in a single function and sharing it, all with a single call.
        IEnumerator TakeScreenshotOneStep()
        {
            yield return new WaitForEndOfFrame();
            ScreenshotShare.CaptureScreenAndShare(oneStepScreenshotFileName, message, string.Empty);
        }

        private void OnDisable()
        {
            // Paired with OnEnable so that the static event stops calling this component while it
            // is disabled.
            ColorChooser.ColorSelected -= ColorClockView;
        }
        public void ShareScreenshot()
        {
            // Share the previously saved screenshot if it's not null. Otherwise, show an alert.
            if (!string.IsNullOrEmpty(screenshotPath))
            {
                ScreenshotShare.ShareFile(screenshotPath, message, string.Empty);
            }
            else
            {
                AlertDialog.ShowAlert("Alert", "Please save a screenshot first.");
            }
        }

        // Share a text.
        public void ShareText()
        {
            ScreenshotShare.ShareText(text, string.Empty);
        }

        // Share a URL.
        public void ShareURL()
        {
            ScreenshotShare.ShareMessage(url, string.Empty);
        }
        private void OnEnable()
        {
            ColorChooser.ColorSelected += ColorClockView;
        }
        void Update()
        {
            // "hh" is a 12-hour format with no AM/PM marker, so 14:05:09 shows as 02:05:09.
            clockText.text = DateTime.Now.ToString("hh:mm:ss");
        }
        private void ColorClockView(Color color)
        {
            clockRect.color = color;
        }
    }
}
