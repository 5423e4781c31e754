/*
 * Shows a text message on a HUD and hides it after a countdown run by an MEC coroutine. Repeat
 * calls replace the text and reset the countdown without starting a second coroutine.
 */
using MEC;
using System.Collections.Generic;
using UnityEngine;

public class MessageManager : Singleton<MessageManager>
{
    [Header("UI")]
    [SerializeField] private UIMessageManager _UiMessageManager;

    protected override void Awake()
    {
        base.Awake();
        _UiMessageManager.Init();
    }

    private float CurrentDuration;
    private bool IsRunMessage;
    public void ShowMessage(string Message)
    {
        _UiMessageManager.SetMessage(Message);

        // Resetting this to 1 while the counter waits makes its loop run one more one-second pass,
        // so the HUD hides one to two seconds after the last call.
        CurrentDuration = 1.0f;

        // The flag keeps a single counter running and is cleared only when that counter ends.
        if (!IsRunMessage)
        {
            EnableHud();
            Timing.RunCoroutine(startCounter());
            IsRunMessage = true;
        }

    }

    public void EnableHud()
    {
        _UiMessageManager.EnableHud();
    }

    public void DisableHud()
    {
        _UiMessageManager.Close();
    }

    IEnumerator<float> startCounter()
    {
        while (CurrentDuration > 0f)
        {
            CurrentDuration -= 1.0f;

            yield return Timing.WaitForSeconds(1);
        }

        IsRunMessage = false;

        DisableHud();
    }
}

public static class MessageExtensions
{
    public static void ShowMessage(this MonoBehaviour MB, string Message)
    {
        // When InstanceAwake returns null, the message is dropped without being shown.
        if (Singleton<MessageManager>.InstanceAwake() == null)
            return;

        Singleton<MessageManager>.Instance.ShowMessage(Message);
    }
}
