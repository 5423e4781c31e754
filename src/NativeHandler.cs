/*
 * Defines a field attribute with an optional label, and a forwarder that passes the app's pause,
 * focus and quit events by method name to static methods of one Java class through
 * JavaStaticCaller.
 */
using UnityEngine;

public class LabelAttribute : PropertyAttribute
{
    public LabelAttribute() { }
    public LabelAttribute(string label)
    {
        this.Label = label;
    }

    public string Label;
}

/// <summary>
/// Forwards the app's lifecycle events (pause, focus, quit) to the native class.
/// </summary>
public class NativeCallForwarder : IViewControl
{

    /// <summary>
    /// Fully qualified Java class name passed on every forward call; it and the method name strings
    /// must match the Java side exactly.
    /// </summary>
    const string AppUtilClassName = "com.sglib.easymobile.androidnative.AppUtil";

    public void ForwardPause(bool value)
    {
        // The pause flag is passed through unchanged as the only argument.
        JavaStaticCaller.CallStatic(NativeCallForwarder.AppUtilClassName, "OnApplicationPause", value);
    }

    public void ForwardFocus(bool value)
    {
        JavaStaticCaller.CallStatic(NativeCallForwarder.AppUtilClassName, "OnApplicationFocus", value);
    }

    public void ForwardQuit()
    {
        JavaStaticCaller.CallStatic(NativeCallForwarder.AppUtilClassName, "OnApplicationQuit");
    }

}
