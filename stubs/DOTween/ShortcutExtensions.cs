// Stand-in for DG.Tweening.ShortcutExtensions (DOTween, Demigiant; not available here): the Transform, Component and Tween shortcuts the game uses.
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            var t = DOTween.To(() => target.position, x => target.position = x, endValue, duration);
            t.plugOptions.snapping = snapping;
            return t.SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            var t = DOTween.To(() => target.position, x => target.position = x, new Vector3(0f, endValue, 0f), duration);
            t.plugOptions.axisConstraint = AxisConstraint.Y;
            t.plugOptions.snapping = snapping;
            return t.SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            var t = DOTween.To(() => target.localPosition, x => target.localPosition = x, new Vector3(endValue, 0f, 0f), duration);
            t.plugOptions.axisConstraint = AxisConstraint.X;
            t.plugOptions.snapping = snapping;
            return t.SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            var t = DOTween.To(() => target.localPosition, x => target.localPosition = x, new Vector3(0f, endValue, 0f), duration);
            t.plugOptions.axisConstraint = AxisConstraint.Y;
            t.plugOptions.snapping = snapping;
            return t.SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        /// <summary>Moves the local position along the waypoints, starting from where the transform is when the tween starts.</summary>
        public static TweenerCore<Vector3, Path, PathOptions> DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // In this stub, gizmoColor is ignored and pathMode is only stored, because PathPlugin
            // never reads it. DOTween uses gizmoColor to draw the path in the editor scene view.
            var t = new TweenerCore<Vector3, Path, PathOptions>(PathPlugin.Instance, () => target.localPosition, x => target.localPosition = x, new Path(pathType, path, resolution), duration);
            t.plugOptions.mode = pathMode;
            return DOTween.Add(t).SetTarget(target);
        }

        /// <summary>Tweens the speed of another tween.</summary>
        public static Tweener DOTimeScale(this Tween target, float endValue, float duration)
        {
            return DOTween.To(() => target.timeScale, x => target.timeScale = x, endValue, duration).SetTarget(target);
        }

        /// <summary>Completes every tween on this component. Returns how many.</summary>
        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            return DOTween.Complete(target, withCallbacks);
        }

        /// <summary>Kills every tween on this component, completing it first if asked. Returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }
    }
}
