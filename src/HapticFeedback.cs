/*
 * Converts haptic requests to integer codes and forwards them to native hooks; those hooks have
 * empty bodies here, so calls do nothing and IsSupported returns false.
 */
using UnityEngine;

public static class HapticFeedback
{
    public static void Notify(ResultStatus status)
    {
        NotifyNative((int)status);
    }
    public static void Impact(HapticStrength strength)
    {
        ImpactNative((int)strength);
    }
    public static void Selection()
    {
        SelectionNative();
    }
    public static bool IsSupported()
    {
        return IsSupportedNative();
    }
    static void NotifyNative(int type) { }
    static void SelectionNative() { }
    static void ImpactNative(int style) { }
    static bool IsSupportedNative() { return false; }
}
