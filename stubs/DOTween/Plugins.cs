// Stand-in for DOTween's tween plugins and their options (DG.Tweening.Plugins*, Demigiant; not available here): how a float, Vector3, Color or path value moves between start and end.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Plugins.Core
{
    public interface ITweenPlugin
    {
    }

    /// <summary>Moves a value of type T1 (stored as T2) between its start and end value.</summary>
    public abstract class ABSTweenPlugin<T1, T2, TPlugOptions> : ITweenPlugin where TPlugOptions : struct
    {
        internal abstract T2 ConvertToStartValue(TweenerCore<T1, T2, TPlugOptions> t, T1 value);

        internal abstract void SetChangeValue(TweenerCore<T1, T2, TPlugOptions> t);

        /// <summary>Writes the value at eased completion <paramref name="elapsedPercentage"/> through the setter.</summary>
        internal abstract void EvaluateAndApply(TPlugOptions options, Tween t, DOGetter<T1> getter, DOSetter<T1> setter, float elapsedPercentage, T2 startValue, T2 changeValue);
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions
    {
        public bool snapping;
    }

    public struct VectorOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }

    public struct ColorOptions
    {
        public bool alphaOnly;
    }

    public struct PathOptions
    {
        public PathMode mode;
        public bool isClosedPath;
        public AxisConstraint lockPositionAxis;
        public AxisConstraint lockRotationAxis;
        public float lookAhead;
    }
}

namespace DG.Tweening.Plugins
{
    public class FloatPlugin : ABSTweenPlugin<float, float, FloatOptions>
    {
        internal static readonly FloatPlugin Instance = new FloatPlugin();

        internal override float ConvertToStartValue(TweenerCore<float, float, FloatOptions> t, float value) => value;

        internal override void SetChangeValue(TweenerCore<float, float, FloatOptions> t)
        {
            t.changeValue = t.endValue - t.startValue;
        }

        internal override void EvaluateAndApply(FloatOptions options, Tween t, DOGetter<float> getter, DOSetter<float> setter, float elapsedPercentage, float startValue, float changeValue)
        {
            float v = startValue + changeValue * elapsedPercentage;
            setter(options.snapping ? (float)System.Math.Round(v) : v);
        }
    }

    public class Vector3Plugin : ABSTweenPlugin<Vector3, Vector3, VectorOptions>
    {
        internal static readonly Vector3Plugin Instance = new Vector3Plugin();

        internal override Vector3 ConvertToStartValue(TweenerCore<Vector3, Vector3, VectorOptions> t, Vector3 value) => value;

        internal override void SetChangeValue(TweenerCore<Vector3, Vector3, VectorOptions> t)
        {
            Vector3 change = t.endValue - t.startValue;
            switch (t.plugOptions.axisConstraint)
            {
                case AxisConstraint.X: change = new Vector3(change.x, 0f, 0f); break;
                case AxisConstraint.Y: change = new Vector3(0f, change.y, 0f); break;
                case AxisConstraint.Z: change = new Vector3(0f, 0f, change.z); break;
            }
            t.changeValue = change;
        }

        internal override void EvaluateAndApply(VectorOptions options, Tween t, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float elapsedPercentage, Vector3 startValue, Vector3 changeValue)
        {
            Vector3 v = startValue + changeValue * elapsedPercentage;
            if (options.snapping) v = new Vector3((float)System.Math.Round(v.x), (float)System.Math.Round(v.y), (float)System.Math.Round(v.z));
            if (options.axisConstraint == AxisConstraint.None)
            {
                setter(v);
                return;
            }
            // A constrained tween moves one axis and leaves the others as they are now.
            Vector3 current = getter();
            switch (options.axisConstraint)
            {
                case AxisConstraint.X: current = new Vector3(v.x, current.y, current.z); break;
                case AxisConstraint.Y: current = new Vector3(current.x, v.y, current.z); break;
                case AxisConstraint.Z: current = new Vector3(current.x, current.y, v.z); break;
            }
            setter(current);
        }
    }

    public class ColorPlugin : ABSTweenPlugin<Color, Color, ColorOptions>
    {
        internal static readonly ColorPlugin Instance = new ColorPlugin();

        internal override Color ConvertToStartValue(TweenerCore<Color, Color, ColorOptions> t, Color value) => value;

        internal override void SetChangeValue(TweenerCore<Color, Color, ColorOptions> t)
        {
            Color s = t.startValue, e = t.endValue;
            t.changeValue = new Color(e.r - s.r, e.g - s.g, e.b - s.b, e.a - s.a);
        }

        internal override void EvaluateAndApply(ColorOptions options, Tween t, DOGetter<Color> getter, DOSetter<Color> setter, float elapsedPercentage, Color startValue, Color changeValue)
        {
            float a = startValue.a + changeValue.a * elapsedPercentage;
            if (options.alphaOnly)
            {
                Color current = getter();
                setter(new Color(current.r, current.g, current.b, a));
                return;
            }
            setter(new Color(
                startValue.r + changeValue.r * elapsedPercentage,
                startValue.g + changeValue.g * elapsedPercentage,
                startValue.b + changeValue.b * elapsedPercentage,
                a));
        }
    }

    public class PathPlugin : ABSTweenPlugin<Vector3, Path, PathOptions>
    {
        internal static readonly PathPlugin Instance = new PathPlugin();

        /// <summary>The path starts where the target is when the tween starts, as in DOTween.</summary>
        internal override Path ConvertToStartValue(TweenerCore<Vector3, Path, PathOptions> t, Vector3 value)
        {
            t.endValue.Finalize(value, t.plugOptions.isClosedPath);
            return t.endValue;
        }

        internal override void SetChangeValue(TweenerCore<Vector3, Path, PathOptions> t)
        {
            t.changeValue = t.startValue;
        }

        /// <summary>
        /// Only the position is written here: mode, lookAhead and lockRotationAxis are never read
        /// in this stub, whereas DOTween uses them to turn the target along the path when the path
        /// tween is set to look ahead.
        /// </summary>
        internal override void EvaluateAndApply(PathOptions options, Tween t, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float elapsedPercentage, Path startValue, Path changeValue)
        {
            Vector3 p = changeValue.GetPoint(elapsedPercentage);
            if (options.lockPositionAxis != AxisConstraint.None)
            {
                Vector3 current = getter();
                if ((options.lockPositionAxis & AxisConstraint.X) != 0) p = new Vector3(current.x, p.y, p.z);
                if ((options.lockPositionAxis & AxisConstraint.Y) != 0) p = new Vector3(p.x, current.y, p.z);
                if ((options.lockPositionAxis & AxisConstraint.Z) != 0) p = new Vector3(p.x, p.y, current.z);
            }
            setter(p);
        }
    }
}
