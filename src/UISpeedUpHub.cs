/*
 * Mirrors the speed-up state and countdown text from SpeedUpManager onto HUD elements and keeps
 * the gain label localized. OnEnable hands two callbacks to the manager, applies the manager's
 * current state once, and subscribes to language refresh. OnDisable removes those same delegate
 * instances and the language listener. The enabled flag is cached so a language change can rebuild
 * the gain label without asking the manager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISpeedUpHub : MonoBehaviour
{
    [SerializeField]
    [Header("Hud Menu")]
    private Transform _TransformTimeProcess;

    [SerializeField]
    [Header("Hud Menu")]
    private Transform _TransformSpeedUpIcon;

    [SerializeField]
    [Header("Hud Menu")]
    private Text _TextProcessTimeOnHud;

    [SerializeField]
    private Text _TextGainIncrease;

    /// <summary>
    /// Kept in fields so the exact delegate instances given at registration can be given again at
    /// unregistration.
    /// </summary>
    private Action<bool> _OnSpeedUpStateChanged;

    private Action<string> _OnSpeedUpTimeChanged;

    private bool _IsSpeedUpEnabled;

    /// <summary>
    /// Shows the time panel while enabled and the speed-up icon while disabled, skipping whichever
    /// transform is unassigned. It formats the gain label with 2 when enabled and 1 otherwise, then
    /// caches the flag for RefreshGainText.
    /// </summary>
    private void SetSpeedUpState(bool isEnabled)
    {
        if (_TransformTimeProcess != null)
        {
            _TransformTimeProcess.gameObject.SetActive(isEnabled);
        }
        if (_TransformSpeedUpIcon != null)
        {
            _TransformSpeedUpIcon.gameObject.SetActive(!isEnabled);
        }
        if (isEnabled)
        {
            _TextGainIncrease.text = string.Format(ApplicationLanguage.Text_label_gain_increase, 2);
        }
        else
        {
            _TextGainIncrease.text = string.Format(ApplicationLanguage.Text_label_gain_increase, 1);
        }
        _IsSpeedUpEnabled = isEnabled;
    }

    private void OnRefreshLanguage(object data)
    {
        RefreshGainText();
    }

    private void RegisterSpeedUpListeners()
    {
        _OnSpeedUpStateChanged = SetSpeedUpState;
        _OnSpeedUpTimeChanged = SetProcessTime;
        Singleton<SpeedUpManager>.InstanceAwake().RegisterSpeedUpHub(_OnSpeedUpStateChanged);
        Singleton<SpeedUpManager>.InstanceAwake().RegisterSpeedUpTime(_OnSpeedUpTimeChanged);
    }

    private void HandleRefreshLanguage(object data)
    {
        RefreshGainText();
    }

    private void RefreshGainText()
    {
        if (_IsSpeedUpEnabled)
        {
            _TextGainIncrease.text = string.Format(ApplicationLanguage.Text_label_gain_increase, 2);
        }
        else
        {
            _TextGainIncrease.text = string.Format(ApplicationLanguage.Text_label_gain_increase, 1);
        }
    }

    private void UnregisterSpeedUpListeners()
    {
        // When Instance is null, neither unregister call is made.
        if (Singleton<SpeedUpManager>.Instance == null)
        {
            return;
        }
        Singleton<SpeedUpManager>.Instance.UnRegisterSpeedUpHub(_OnSpeedUpStateChanged);
        Singleton<SpeedUpManager>.Instance.UnRegisterSpeedUpTime(_OnSpeedUpTimeChanged);
    }

    private void OnDisable()
    {
        UnregisterSpeedUpListeners();
        EventBus.RemoveListener(this, GameEvents.GameEventType.RefreshLanguage, OnRefreshLanguage);
    }

    /// <summary>
    /// The manager supplies the already formatted string, which is written as is.
    /// </summary>
    private void SetProcessTime(string timeText)
    {
        if (_TextProcessTimeOnHud != null)
        {
            _TextProcessTimeOnHud.text = timeText;
        }
    }

    private void OnEnable()
    {
        RegisterSpeedUpListeners();
        // Applies the current state right away, so the HUD is correct before any callback fires.
        SetSpeedUpState(Singleton<SpeedUpManager>.InstanceAwake().IsEnableSpeedUp());
        EventBus.AddListener(this, GameEvents.GameEventType.RefreshLanguage, OnRefreshLanguage);
    }
}
