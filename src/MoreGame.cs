/*
 * Fetches a list of cross-promotion ads, a lock flag and a remote version number from a web
 * endpoint at startup, then rotates the ad images on a timer and can block or prompt the player.
 * Start hides the ad button and calls initMoreGameInfo, which posts the app identifier. Its
 * callback fills three parallel arrays, stores the lock and version strings and starts
 * CheckGameState. Update does nothing until isJsonLoadFinish is set; after that it swaps the shown
 * ad every JsonLoadTimer seconds and plays one of two animations at random. The panel's OK button
 * opens the platform store, or quits when locked, and the No button just closes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoreGame : MonoBehaviour {
    public Image      AdImage;
    public Button     AdButton;
    /// <summary>
    /// OnOkButtonClick treats this placeholder or an empty value as unset and then does not open
    /// the iOS store.
    /// </summary>
    public string     APPSTORE_ID              = "[YOUR_APPSTORE_ID]";
    public float      ANIMTAION_CHANGE_TIME   = 20;
    public Animator   MoreGameAnimator;
    public GameObject panel;
    public GameObject noBtn;
    public Text       panelTitle;
    public Text       panelInfo;
    public Text       okBtnText;
    public Text       noBtnText;
    /// <summary>
    /// Starts at 0, but the load callback sets it above JsonLoadTimer so the first ad appears
    /// without waiting.
    /// </summary>
    private float     ADChangeTimer            = 0;
    private bool      isJsonLoadFinish        = false;
    /// <summary>
    /// The three arrays are parallel and indexed by ad position; an ad missing a key leaves a null
    /// in that slot.
    /// </summary>
    private string[]  appUrlArray;
    private string[]  imgUrlArray;
    private string[]  urlArray;
    private string    appStoreURL;
    /// <summary>
    /// Seconds each ad stays on screen before Update moves to the next one.
    /// </summary>
    private float     JsonLoadTimer           = 5f;
    private int       rndAdValue              = 0;
    private float     AnimTimer               = 0;
    private               string scriptUrl;
    private               string videoVersion;
    private               string currentVersionString;
    /// <summary>
    /// An empty value or "1" counts as unlocked; any other value from the server locks the game.
    /// </summary>
    private               string isLocked;
    private               string iosStoreUrl;
    private               string androidStoreUrl;
    private const         string UnlockedFlag                    = "1";

    private void Start() {
        HideAdButton();
        this.initMoreGameInfo();
    }
    // ๅค ๆญ็ๅบ็ๆฌๆฏๅฆ้่ฆๅ็บงๆดๆฐ
    public bool IsVersionNeedUpdate() {
        // An empty or identical remote version means no update, and the early return keeps an
        // empty string away from System.Version.
        if (videoVersion.Trim().Equals(string.Empty) || videoVersion.Trim().Equals(currentVersionString)) {
            return false;
        }
		// System.Version compares numerically: remote "1.10" against current "1.9" gives 10 > 9,
		// so an update is needed, where a string comparison would say the opposite.
		System.Version v1 = new System.Version(videoVersion.Trim());
		System.Version v2 = new System.Version(currentVersionString);
		return v1.CompareTo(v2) > 0;
    }
    public IEnumerator CheckGameState()
    {
		// Yields once before the check runs.
		yield return new WaitForSeconds(0.0f);
		Debug.Log ("InternetGameState: Locked=" + isLocked + " , Version=" + videoVersion);
        if (!this.isLocked.Trim().Equals(string.Empty) && !this.isLocked.Trim().Equals("1"))
        {
            Debug.LogError("Game Error: Game Locked!");
            panel.SetActive(true);
            // Hiding the No button leaves OK as the only choice, and OK quits the game while
            // locked.
            this.noBtn.SetActive(false);
            this.panelTitle.text = LocalizationManager.GetLanguageTranslation("MoreGameTipsTitle");
            this.panelInfo.text = LocalizationManager.GetLanguageTranslation("MoreGameTipsInfoLocked");
            this.okBtnText.text = LocalizationManager.GetLanguageTranslation("MoreGameOKBtn");
            this.noBtnText.text = LocalizationManager.GetLanguageTranslation("MoreGameNOBtn");
        }
        else if (this.IsVersionNeedUpdate())
        {
            Debug.LogError("Game Error: Game Need Update!");
            panel.SetActive(true);
            // Unlike the locked case, the update prompt can be dismissed with the No button.
            this.noBtn.SetActive(true);
            this.panelTitle.text = LocalizationManager.GetLanguageTranslation("MoreGameTipsTitle");
            this.panelInfo.text = LocalizationManager.GetLanguageTranslation("MoreGameTipsInfoVersion");
            this.okBtnText.text = LocalizationManager.GetLanguageTranslation("MoreGameOKBtn");
            this.noBtnText.text = LocalizationManager.GetLanguageTranslation("MoreGameNOBtn");
        }
    }

    public void OnOkButtonClick() {
        this.panel.SetActive(false);
        // Repeats the lock test from CheckGameState, so OK opens the store for the update prompt
        // but quits for the locked prompt.
        if (this.isLocked.Trim().Equals(string.Empty) || this.isLocked.Trim().Equals("1")) {
            switch (Application.platform) {
                case RuntimePlatform.IPhonePlayer: {
                    // This return also skips the "Open Store" log.
                    if (APPSTORE_ID.Equals(string.Empty) || APPSTORE_ID.Equals("[YOUR_APPSTORE_ID]")) {
                        return;
                    }
                    Application.OpenURL(iosStoreUrl);
                    break;
                }
                case RuntimePlatform.Android: {
                    Application.OpenURL(androidStoreUrl);
                    break;
                }
            }
            Debug.Log("Open Store");
        } else {
            Application.Quit();
        }
    }

    public void OnNoButtonClick() {
        this.panel.SetActive(false);
    }

    public void initMoreGameInfo() {
        this.iosStoreUrl     = "itms-apps://itunes.apple.com/app/id" + APPSTORE_ID;
        this.androidStoreUrl = "market://details?id=" + Application.identifier;
        this.scriptUrl       = "https://ads.example/getAdsInfo.php";
        this.currentVersionString = Application.version.Trim();
        // Cleared before the request, so the version and lock checks treat the game as current and
        // unlocked until a response arrives.
        this.videoVersion         = string.Empty;
        this.isLocked     = string.Empty;
        this.panel.SetActive(false);
        Dictionary < string, object > postParameters = new Dictionary<string, object>();
        postParameters.Add("appid", Application.identifier);
        string url = scriptUrl;
        WebRequestHelper.SendRequestLegacy (url, HttpMethods.PostVerb, postParameters, result =>
            {
                // The request dictionary variable is reused to hold the parsed response.
                postParameters = DictionaryFormatter.Deserialize(result.ToString()) as Dictionary < string, object > ;
                Debug.Log(result);
		        if (postParameters == null)
		        {
			        Debug.Log ("Http Request None");
			        return;
		        }
                if (postParameters.ContainsKey("ads") && ((List<object>) postParameters["ads"]).Count > 0)
                {
                	imgUrlArray     = new string[((List<object>) postParameters["ads"]).Count];
			        appUrlArray    = new string[((List<object>) postParameters["ads"]).Count];
			        urlArray = new string[((List<object>) postParameters["ads"]).Count];
			        // Any value above JsonLoadTimer makes the next Update show the first ad at
			        // once.
			        ADChangeTimer     =  JsonLoadTimer + 1.0f;
			        string json = DictionaryFormatter.Serialize(postParameters);
			        int    i    = 0;
			        // i advances once per ad, keeping all three arrays filled in step.
			        foreach (    var    s in (List<object>) postParameters["ads"]) {
				        object outValue = null;
				        if (((Dictionary < string, object >) s).TryGetValue("image", out outValue)) {
					        imgUrlArray[i] = outValue.ToString();
				        }
				        Debug.Log(imgUrlArray[i]);
				        outValue = null;
				        if (((Dictionary < string, object >) s).TryGetValue("ads_url", out outValue)) {
					        appUrlArray[i] = outValue.ToString();
				        }
				        outValue = null;
				        if (((Dictionary < string, object >) s).TryGetValue("aid", out outValue)) {
					        urlArray[i] = outValue.ToString();
				        }
				        i += 1;
			        }

			        this.isJsonLoadFinish = true;
			        Debug.Log("serialized: " + json);
		        }
				if (postParameters.ContainsKey("locked"))
		        {
			        // The cast assumes the server sends this value as a string.
			        this.isLocked = (string) postParameters["locked"];
		        }
				if (postParameters.ContainsKey("game_version"))
		        {
			        this.videoVersion = (string) postParameters["game_version"];
		        }
		        // Runs whether or not ads were returned, so the lock and version checks do not
		        // depend on the ads.
		        StartCoroutine(CheckGameState());
            }, PayloadKinds.TextKind);
    }

    public void OnSkipUrl() {
        // appStoreURL is set only when Update shows an ad, which is also when the ad button first
        // becomes visible.
        Application.OpenURL(appStoreURL);
    }

    private void Update() {
        if (isJsonLoadFinish) {
            if (ADChangeTimer > JsonLoadTimer) {
                // Wraps the index: with 3 ads it shows 0, 1 and 2, then 3 exceeds 2 and resets to
                // 0.
                if (rndAdValue > imgUrlArray.Length - 1) {
                    rndAdValue = 0;
                }

                AsyncImageDownload.Instance.SetAsyncImage(imgUrlArray[rndAdValue], AdImage);
                ShowAdButton();
                // Keeps the store link in step with the image just requested, for OnSkipUrl.
                this.appStoreURL = ((object) appUrlArray[rndAdValue]).ToString();
                ADChangeTimer      = 0f;
                rndAdValue++;
            }

            ADChangeTimer += Time.deltaTime;

            // Every ANIMTAION_CHANGE_TIME seconds, one of the two animations is picked with
            // roughly equal odds.
            if (AnimTimer > ANIMTAION_CHANGE_TIME) {
                float rnd = UnityEngine.Random.Range(0f, 1f);
                if (rnd > 0.5f) {
                    MoreGameAnimator.Play("donghua_1");
                }
                else {
                    MoreGameAnimator.Play("donghua_2");
                }

                AnimTimer = 0;
            }

            AnimTimer += Time.deltaTime;
        }
    }

    private void HideAdButton() {
        AdButton.gameObject.SetActive(false);
    }

    private void ShowAdButton() {
        AdButton.gameObject.SetActive(true);
    }
}
