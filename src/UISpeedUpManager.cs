using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The speed-up dialog SpeedUpManager drives: buy 180 seconds with diamonds or watch an ad for
/// them, and the boost time left (PlayerData.PlayTime, at most 720 seconds) as text and bar.
/// Listeners such as UISpeedUpHub hear when the boost starts or ends and every new time text.
/// </summary>
public class UISpeedUpManager : MonoBehaviour
{
    private const int SecondsPerBoost = 180;
    private const float MaxSeconds = 720f;

    [SerializeField] [Header("UI")] private Transform _TransformHud;
    [SerializeField] private Transform _TransformTimeProcess;
    [SerializeField] private Text _TextProcessTime;
    [SerializeField] private Image _ImageProcessTime;
    [SerializeField] private Text _TextPriceDiamonds;

    [SerializeField] [Header("Language")] private Text _LabelSpeedUp;
    [SerializeField] private Text _LabelAddSeconds;
    [SerializeField] private Text _LabelSpeedIn;
    [SerializeField] private Text _LabelWatchAds;

    /// <summary>
    /// True when a boost starts or is topped up, false when it runs out.
    /// </summary>
    public event Action<bool> onEnableDisableUI;

    /// <summary>
    /// The time left as "mm:ss", on every update.
    /// </summary>
    public event Action<string> onEnableDisableUIText;

    public void Init()
    {
        _TransformTimeProcess.gameObject.SetActive(PlayerData.PlayTime > 0);
    }

    public void UpdateTimeProcess()
    {
        string timeText = HelperUnits.FormatTime(PlayerData.PlayTime);
        _TextProcessTime.text = timeText;
        _ImageProcessTime.fillAmount = PlayerData.PlayTime / MaxSeconds;
        if (onEnableDisableUIText != null)
        {
            onEnableDisableUIText(timeText);
        }
    }

    public void EnableTimeProcess()
    {
        _TransformTimeProcess.gameObject.SetActive(true);
        if (onEnableDisableUI != null)
        {
            onEnableDisableUI(true);
        }
    }

    public void DisableTimeProcess()
    {
        _TransformTimeProcess.gameObject.SetActive(false);
        UpdateTimeProcess();
        if (onEnableDisableUI != null)
        {
            onEnableDisableUI(false);
        }
    }

    public void RefreshLanguage()
    {
        _LabelSpeedUp.text = ApplicationLanguage.Text_label_speed_up;
        _LabelAddSeconds.text = string.Format(ApplicationLanguage.Text_description_add_seconds, SecondsPerBoost);
        _LabelSpeedIn.text = ApplicationLanguage.Text_description_speed_in;
        _LabelWatchAds.text = ApplicationLanguage.Text_label_watch_ads;
    }

    public void EnableHub()
    {
        _TransformHud.gameObject.SetActive(true);
        _TextPriceDiamonds.text = GameBalance.CashTotal.ToString();
        RefreshLanguage();
    }

    public void DisableHub()
    {
        _TransformHud.gameObject.SetActive(false);
    }
}
