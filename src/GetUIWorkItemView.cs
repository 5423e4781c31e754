/*
 * Forwards every public method of this Unity component to a single call, WatchAdForSpeedUp, on an
 * assigned UIWorkItemView. The Primary, Secondary and SpeedUp methods, whatever their name or
 * number, all make that same call with no arguments and keep no state of their own.
 */
using UnityEngine;

public class GetUIWorkItemView : MonoBehaviour {
	
	/// <summary>
	/// Target of every forwarded call; it has to reference a UIWorkItemView before any method here
	/// is invoked.
	/// </summary>
	public UIWorkItemView _uIWorkItemView;


    /// <summary>
    /// The name's group and number change nothing: every method below runs the same forward.
    /// </summary>
    public void CallViewPrimary01()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSecondary01()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSpeedUp01()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewPrimary02()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSpeedUp02()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSpeedUp03()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewPrimary03()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewPrimary04()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    /// <summary>
    /// Shares the target's name but only passes the call through.
    /// </summary>
    public void WatchAdForSpeedUp()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewPrimary05()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewPrimary06()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSpeedUp04()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSecondary02()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSecondary03()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSecondary04()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewPrimary07()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    public void CallViewSpeedUp05()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }

    /// <summary>
    /// Behaves exactly like each numbered method above.
    /// </summary>
    public void CallViewSecondary05()
    {
        _uIWorkItemView.WatchAdForSpeedUp();
    }
}
