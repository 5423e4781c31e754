// Stand-in for DOTween's TweenManager and DOTweenComponent (DG.Tweening.Core, Demigiant; not available here): keeps the running tweens and advances them every frame from a hidden "[DOTween]" object.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using DG.Tweening.Core.Enums;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal static class TweenManager
    {
        private static readonly List<Tween> _activeTweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            DOTweenComponent.EnsureInstance();
            _activeTweens.Add(t);
        }

        internal static void Remove(Tween t)
        {
            _activeTweens.Remove(t);
        }

        /// <summary>One frame: every playing tween advances by the scaled or unscaled frame time.</summary>
        internal static void Update(float deltaTime, float unscaledDeltaTime)
        {
            Tween[] snapshot = _activeTweens.ToArray();
            foreach (Tween t in snapshot)
            {
                if (!t.active || !t.isPlaying) continue;
                // Safe mode: a tween whose target was destroyed dies quietly.
                if (IsTargetDestroyed(t))
                {
                    t.DoKill();
                    continue;
                }
                float dt = (t.isIndependentUpdate ? unscaledDeltaTime : deltaTime) * DOTween.timeScale * t.timeScale;
                t.Advance(dt);
            }
        }

        /// <summary>Runs <paramref name="operation"/> on every running tween whose id or target is <paramref name="targetOrId"/> (all tweens when null). Returns how many it affected.</summary>
        internal static int FilteredOperation(object targetOrId, Func<Tween, bool> operation)
        {
            int count = 0;
            foreach (Tween t in _activeTweens.ToArray())
            {
                if (!t.active) continue;
                if (targetOrId != null && !Equals(t.id, targetOrId) && !ReferenceEquals(t.target, targetOrId)) continue;
                if (operation(t)) count++;
            }
            return count;
        }

        /// <summary>Drops every tween without callbacks (the world they moved is gone).</summary>
        internal static void Clear()
        {
            foreach (Tween t in _activeTweens.ToArray())
            {
                t.active = false;
                t.isPlaying = false;
                if (t is Sequence s) s.KillNested();
            }
            _activeTweens.Clear();
            _caught.Clear();
        }

        // Errors caught by safe mode since the last frame; the first is rethrown from the driver's
        // Update so the engine reports it like any script error, the others are logged.
        private static readonly List<Exception> _caught = new List<Exception>();

        /// <summary>Safe mode: a missing target only warns, as in DOTween; an error in a callback (game code) is also kept to be reported.</summary>
        internal static void LogSafeMode(string what, Exception e, bool inCallback)
        {
            Debug.LogWarning("DOTween: " + what + " ► " + e.GetType().Name + ": " + e.Message);
            if (!inCallback) return;
            if (_caught.Count > 0) Debug.LogException(e);
            _caught.Add(e);
        }

        internal static bool IsTargetDestroyed(Tween t)
        {
            return t.target is UnityEngine.Object o && o == null;
        }

        internal static void RethrowCaught()
        {
            if (_caught.Count == 0) return;
            Exception first = _caught[0];
            _caught.Clear();
            ExceptionDispatchInfo.Capture(first).Throw();
        }

        internal static bool Complete(Tween t, bool withCallbacks)
        {
            return t.DoComplete(withCallbacks ? UpdateMode.Update : UpdateMode.IgnoreOnComplete);
        }

        internal static bool Kill(Tween t, bool complete)
        {
            if (!t.active) return false;
            if (complete) t.DoComplete(UpdateMode.Goto);
            if (t is Sequence s) s.KillNested();
            t.DoKill();
            return true;
        }
    }

    /// <summary>The hidden object whose Update advances all tweens. Made on first use and kept across scene loads.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent _instance;

        internal static void EnsureInstance()
        {
            if (_instance != null) return;
            if (!ReferenceEquals(_instance, null))
            {
                // The previous one was destroyed with everything else (a reset): its tweens go too.
                TweenManager.Clear();
            }
            var go = new GameObject("[DOTween]");
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<DOTweenComponent>();
        }

        private void Update()
        {
            TweenManager.Update(Time.deltaTime, Time.unscaledDeltaTime);
            TweenManager.RethrowCaught();
        }
    }
}
