/*
 * Runs the demo home screen. Start writes the app's installation time into a text field, Update
 * offers an exit prompt when Escape is released, and the UI-event methods reload the active scene.
 */
using System;
using EasyMobile.Internal;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace EasyMobile.Demo
{
    public class DemoHomeController : MonoBehaviour
    {
        #region Inspector Variables

        [Header("Object References")]
        public Text installationTime;

		#endregion
		#region Life Cycle
        void Start()
        {
            DateTime t = Helper.GetAppInstallationTime();
            // Shows the date and the time in short form for the current culture.
            installationTime.text = "Install Date: " + t.ToShortDateString() + " " + t.ToShortTimeString();
        }

        void Update()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                // GetKeyUp fires once per release, so holding Escape opens only one prompt. The
                // exit callback is attached only when a handle came back.
                AlertDialog.AlertDialogHandle alert = AlertDialog.ShowTwoButtonAlert("Exit App", "Do you want to exit?", "Yes", "No");
                if (alert != null)
                    alert.OnComplete += OnExitAlertComplete;
            }
        }

        static void OnExitAlertComplete(int buttonIndex)
        {
            // Only button index 0 quits; every other index leaves the app running.
            if (buttonIndex == 0)
                Application.Quit();
        }
		#endregion
		#region UI events
        public void ReloadCurrentScene()
        {
            Scene scene = SceneManager.GetActiveScene();
            // Loading the active scene by its own name restarts it. Every other handler in this
            // region does the same.
            SceneManager.LoadScene(scene.name);
        }

        public void Restart()
        {
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadScene(scene.name);

        }

        public void ReloadCurrentSceneB()
        {
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadScene(scene.name);
        }

        public void ReloadCurrentSceneC()
        {
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadScene(scene.name);
        }

        public void ReloadCurrentSceneD()
        {
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadScene(scene.name);
        }

        public void ReloadCurrentSceneE()
        {
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadScene(scene.name);
        }

        public void ReloadCurrentSceneF()
        {
            Scene scene = SceneManager.GetActiveScene();
            SceneManager.LoadScene(scene.name);
        }
        #endregion
    }
}
