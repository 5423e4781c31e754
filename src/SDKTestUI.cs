/*
 * Draws one on-screen test button and gives a single UI Text a set of text setters. Pressing the
 * button passes the name "testOnGUI" and false to CileadTrace.RecordEvent. Every setter writes the
 * same mText field, so the last call wins, whichever name it uses.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SDKTestUI : MonoBehaviour
{
    /// <summary>
    /// This must be assigned in the Inspector first, or any setter throws a NullReferenceException.
    /// </summary>
    public Text mText;
    void Start()
    {
    }

    public void SetText(string str)
    {
        mText.text = str;
    }

    void OnGUI()
    {
        // OnGUI can run several times a frame, but GUI.Button returns true only once per click.
        // The rect is in raw screen pixels (400x200 at 100,100) and does not scale with
        // resolution.
        if (GUI.Button(new Rect(100, 100, 400, 200), "garbedorTraceBridge Init"))
        {
            CileadTrace.RecordEvent("testOnGUI", false);
        }
    }

	/// <summary>
	/// These setters differ only by name, so callers can use any of them.
	/// </summary>
	public void SetResultText(string text) {
		mText.text = text;
	}
	public void SetStatusText(string text) {
		mText.text = text;
	}
	public void SetMessageText(string text) {
		mText.text = text;
	}
	public void SetLabelText(string text) {
		mText.text = text;
	}
    public void SetNoticeText(string text) {
		mText.text = text;
	}
    public void SetTooltipText(string text) {
		mText.text = text;
	}
	public void SetTimerText(string text) {
		mText.text = text;
	}
    public void SetHeaderText(string text) {
		mText.text = text;
	}
    public void SetFooterText(string text) {
		mText.text = text;
	}
    public void SetLevelText(string text) {
		mText.text = text;
	}
    public void SetSecondaryText(string text) {
		mText.text = text;
	}
    public void SetPrimaryText(string text) {
		mText.text = text;
	}
    public void SetCaptionText(string text) {
		mText.text = text;
	}
    public void SetDebugText(string text) {
		mText.text = text;
	}
    public void SetWarningText(string text) {
		mText.text = text;
	}
    public void SetBannerText(string text) {
		mText.text = text;
	}
    public void SetDetailText(string text) {
		mText.text = text;
	}
	public void SetCoinsText(string text) {
		mText.text = text;
	}
    public void SetScoreText(string text) {
		mText.text = text;
	}
	public void SetSubtitleText(string text) {
		mText.text = text;
	}
	public void SetPlayerNameText(string text) {
		mText.text = text;
	}
	public void SetHintText(string text) {
		mText.text = text;
	}
	public void SetErrorText(string text) {
		mText.text = text;
	}
}
