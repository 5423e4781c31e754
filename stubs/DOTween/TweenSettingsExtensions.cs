// Stand-in for DG.Tweening.TweenSettingsExtensions (DOTween, Demigiant; not available here): the chained settings, callbacks and sequence building the game uses.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.easeType = ease;
            t.easeOvershootOrAmplitude = 1.70158f;
            return t;
        }

        /// <summary>Waits this long before starting. No effect once the tween has started.</summary>
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t == null || !t.active || t.creationLocked) return t;
            t.delay = delay;
            t.elapsedDelay = 0f;
            t.delayComplete = delay <= 0f;
            return t;
        }

        /// <summary>Repeats the tween; -1 loops forever. No effect once the tween has started.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            if (t == null || !t.active || t.creationLocked) return t;
            if (loops < -1) loops = 0;
            if (loops == 0) loops = 1;
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        /// <summary>With true the tween runs on unscaled time (Time.timeScale does not slow it).</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.target = target;
            return t;
        }

        /// <summary>Called at the end of every loop, the last one included.</summary>
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.onStepComplete = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.onComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            if (s == null || !s.active) return s;
            s.DoInsert(s.duration, t);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            if (s == null || !s.active) return s;
            s.DoAppendInterval(interval);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            if (s == null || !s.active || callback == null) return s;
            s.DoInsertCallback(s.duration, callback);
            return s;
        }

        /// <summary>Path options: close the path back to its start, lock movement or rotation on axes.</summary>
        public static TweenerCore<UnityEngine.Vector3, Path, PathOptions> SetOptions(this TweenerCore<UnityEngine.Vector3, Path, PathOptions> t, bool closePath, AxisConstraint lockPosition = AxisConstraint.None, AxisConstraint lockRotation = AxisConstraint.None)
        {
            if (t == null || !t.active) return t;
            t.plugOptions.isClosedPath = closePath;
            t.plugOptions.lockPositionAxis = lockPosition;
            t.plugOptions.lockRotationAxis = lockRotation;
            return t;
        }

        /// <summary>Path orientation ahead along the path. Kept as an option; the stand-in does not rotate the target.</summary>
        public static TweenerCore<UnityEngine.Vector3, Path, PathOptions> SetLookAt(this TweenerCore<UnityEngine.Vector3, Path, PathOptions> t, float lookAhead, bool? stableZRotation = null)
        {
            if (t == null || !t.active) return t;
            t.plugOptions.lookAhead = lookAhead;
            return t;
        }
    }
}
