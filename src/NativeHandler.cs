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
/// Maps view-control calls onto app lifecycle events in the native class: interactable becomes
/// pause, visible becomes focus, refresh becomes quit.
/// </summary>
public class NativeCallForwarder : IViewControl
{

    const string AppUtilClassName = "com.sglib.easymobile.androidnative.AppUtil";

    public void SetInteractable(bool value)
    {
        JavaStaticCaller.CallStatic(NativeCallForwarder.AppUtilClassName, "OnApplicationPause", value);
    }

    public void SetVisible(bool value)
    {
        JavaStaticCaller.CallStatic(NativeCallForwarder.AppUtilClassName, "OnApplicationFocus", value);
    }

    public void Refresh()
    {
        JavaStaticCaller.CallStatic(NativeCallForwarder.AppUtilClassName, "OnApplicationQuit");
    }

}
