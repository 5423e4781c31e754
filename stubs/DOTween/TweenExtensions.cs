// Stand-in for DG.Tweening.TweenExtensions (DOTween, Demigiant; not available here): control calls on a single tween.
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        /// <summary>Kills the tween, completing it first (end values, OnComplete) if asked.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active || t.isSequenced) return;
            TweenManager.Kill(t, complete);
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (t == null || !t.active || t.isSequenced) return t;
            if (!t.isPlaying && !t.isComplete)
            {
                t.isPlaying = true;
                t.Fire(t.onPlay);
            }
            return t;
        }

        /// <summary>Sends a path tween to a waypoint (0 is where the path started), starting it first if needed.</summary>
        public static void GotoWaypoint(this Tween t, int waypointIndex, bool andPlay = false)
        {
            if (!(t is TweenerCore<UnityEngine.Vector3, Path, PathOptions> pathTween) || !t.active || t.isSequenced) return;
            if (!t.startupDone) t.Goto(0f, UpdateMode.Goto);
            if (!t.active) return;
            Path path = pathTween.changeValue;
            if (waypointIndex < 0) waypointIndex = 0;
            else if (waypointIndex > path.wps.Length - 1) waypointIndex = path.wps.Length - 1;
            float perc = 0f;
            for (int i = 0; i <= waypointIndex; i++) perc += path.wpLengths[i];
            perc = path.length > 0f ? perc / path.length : 0f;
            int lap = t.isComplete ? t.completedLoops - 1 : t.completedLoops;
            if (t.loopType == LoopType.Yoyo && lap % 2 != 0) perc = 1f - perc;
            t.isPlaying = andPlay;
            t.elapsedDelay = t.delay;
            t.delayComplete = true;
            t.Goto(lap * t.duration + perc * t.duration, UpdateMode.Goto);
        }
    }
}
