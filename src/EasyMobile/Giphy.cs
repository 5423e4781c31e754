/*
 * Uploads a GIF to Giphy by posting a form from a coroutine that runs on a single component,
 * created on demand and kept across scene loads. Upload checks the LoginSession fields, builds the
 * WWWForm and starts UploadRoutine on SharedInstance. The routine reports upload progress each
 * frame, then turns the returned id into a gif URL or passes on the error text. A static counter
 * shared by all routines tracks the uploads in flight.
 */
using System;
using System.Collections;
using UnityEngine;

namespace EasyMobile
{
    [AddComponentMenu("")]
    public class Giphy : MonoBehaviour
    {
        public const string GIPHY_PUBLIC_BETA_KEY = "YOUR_GIPHY_API_KEY";
        public const string GIPHY_UPLOAD_PATH = "https://upload.giphy.com/v1/upload";
        public const string GIPHY_BASE_URL = "http://giphy.com/gifs/";

        #region Singleton

        private static Giphy sInstance = null;
        /// <summary>
        /// Goes up when a routine creates its request and down after its callbacks return, so
        /// IsUploading stays true while any upload is pending.
        /// </summary>
        private static int sUploadingCount;

        public static Giphy SharedInstance
        {
            get
            {
                if (sInstance == null)
                {
                    var gifpObj = new GameObject("Giphy");
                    // AddComponent runs Awake straight away, which already registers this instance
                    // and marks it persistent.
                    sInstance = gifpObj.AddComponent<Giphy>();
                    DontDestroyOnLoad(gifpObj);
                }

                return sInstance;
            }
        }

        public static bool IsUploading { get { return sUploadingCount > 0; } }

        private void Awake()
        {
            if (sInstance == null)
            {
                sInstance = this;
                DontDestroyOnLoad(gameObject);
            }
            else
            {
                // A second Giphy component destroys its whole GameObject, so only the first
                // instance survives.
                Destroy(gameObject);
            }
        }

        private void OnDestroy()
        {
            // Clearing the static lets the next SharedInstance access build a fresh host object.
            if (this == sInstance)
                sInstance = null;
        }

        #endregion

        #region Internal

        [Serializable]
        private class UploadSuccessResponse
        {
            /// <summary>
            /// JsonUtility fills data.id from the reply; if the reply has no id, it stays empty.
            /// </summary>
            public UploadSuccessData data = new UploadSuccessData();

            [Serializable]
            public class UploadSuccessData
            {
                public string id = string.Empty;
            }
        }

        #endregion

        #region Public methods

        public static void Upload(LoginSession op, Action<float> progressCb = null, Action<string> successCb = null, Action<string> errorCb = null)
        {
            // Uses the built-in key constant and an empty username.
            Upload(string.Empty, GIPHY_PUBLIC_BETA_KEY, op, progressCb, successCb, errorCb);
        }

        public static void Upload(string username, string apiKey, LoginSession op, Action<float> progressCb = null, Action<string> successCb = null, Action<string> errorCb = null)
        {
            // UserId is read as a local file path and UserName as a source image URL; at least one
            // is required, and both may be sent.
            if (string.IsNullOrEmpty(op.UserId) && string.IsNullOrEmpty(op.UserName))
            {
                Debug.LogError("UploadToGiphy FAILED: no image was specified for uploading.");
                return;
            }

            if (!string.IsNullOrEmpty(op.UserId) && !System.IO.File.Exists(op.UserId))
            {
                Debug.LogError("UploadToGiphy FAILED: (local) file not found.");
                return;
            }

            WWWForm form = new WWWForm();
            form.AddField("api_key", apiKey);
            form.AddField("username", username);
            // The whole file is read into memory before the request starts.
            if (!string.IsNullOrEmpty(op.UserId) && System.IO.File.Exists(op.UserId))
                form.AddBinaryData("file", FileIO.ReadBytes(op.UserId));
            if (!string.IsNullOrEmpty(op.UserName))
                form.AddField("source_image_url", op.UserName);
            if (!string.IsNullOrEmpty(op.Email))
                form.AddField("tags", op.Email);
            if (!string.IsNullOrEmpty(op.Token))
                form.AddField("source_post_url", op.Token);
            if (op.IsVerified)
                form.AddField("is_hidden", "true");

            // Runs on the persistent instance, so the upload continues across scene loads.
            Giphy.SharedInstance.StartCoroutine(Giphy.UploadRoutine(form, progressCb, successCb, errorCb));
        }

        #endregion

        private static IEnumerator UploadRoutine(WWWForm form, Action<float> progressCb = null, Action<string> successCb = null, Action<string> errorCb = null)
        {
            WWW www = new WWW(GIPHY_UPLOAD_PATH, form);
            Giphy.sUploadingCount++;

            while (!www.isDone)
            {
                // Progress is reported only while the request is pending, so a last value of 1 may
                // never arrive.
                if (progressCb != null) progressCb.Invoke(www.uploadProgress);
                yield return null;
            }

            if (string.IsNullOrEmpty(www.error))
            {
                if (successCb != null)
                {
                    UploadSuccessResponse r = JsonUtility.FromJson<UploadSuccessResponse>(www.text);
                    successCb.Invoke(GIPHY_BASE_URL + r.data.id);
                }
            }
            else
            {
                if (errorCb != null)
                    errorCb.Invoke(www.error);
            }

            Giphy.sUploadingCount--;
        }
    }
}
