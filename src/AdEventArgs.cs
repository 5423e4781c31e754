using System;

/// <summary>
/// Where an ad is shown (its placement name, e.g. "speedup") and what a completed rewarded ad pays
/// (the reward callback, null for none). The ad clients pass it through their show and load calls
/// and hand it back in their completion events.
/// </summary>
public class AdEventArgs
{
    /// <summary>
    /// The placement used when a caller names none; it carries no reward.
    /// </summary>
    public static readonly AdEventArgs Default = new AdEventArgs("Default", null);

    private readonly string _Placement;

    private readonly Action _OnRewarded;

    private AdEventArgs(string placement, Action onRewarded)
    {
        _Placement = placement;
        _OnRewarded = onRewarded;
    }

    /// <summary>
    /// A placement with its reward callback.
    /// </summary>
    public static AdEventArgs Create(string placement, Action onRewarded)
    {
        return new AdEventArgs(placement, onRewarded);
    }

    /// <summary>
    /// The reward callback, or null.
    /// </summary>
    public Action GetRewardCallback()
    {
        return _OnRewarded;
    }

    public override string ToString()
    {
        return _Placement;
    }
}
