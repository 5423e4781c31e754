// Stand-in for DOTween's enums (DG.Tweening, Demigiant; not available here): the members the game uses, with DOTween's values.
namespace DG.Tweening
{
    /// <summary>Easing types. Values match DOTween's, so a cast number means the same ease; an unknown value eases as OutQuad, as in DOTween.</summary>
    public enum Ease
    {
        Unset = 0,
        Linear = 1,
        OutQuad = 6,
        InBack = 26,
        OutBack = 27,
    }

    public enum LoopType
    {
        Restart = 0,
        Yoyo = 1,
    }

    public enum PathType
    {
        Linear = 0,
        CatmullRom = 1,
    }

    public enum PathMode
    {
        Ignore = 0,
        Full3D = 1,
        TopDown2D = 2,
    }

    public enum AxisConstraint
    {
        None = 0,
        X = 2,
        Y = 4,
        Z = 8,
    }

    /// <summary>Callback signature used by every tween event.</summary>
    public delegate void TweenCallback();
}

namespace DG.Tweening.Core.Enums
{
    /// <summary>How a jump in time treats callbacks (DOTween's internal UpdateMode).</summary>
    internal enum UpdateMode
    {
        Update,
        Goto,
        IgnoreOnUpdate,
        IgnoreOnComplete,
    }
}
