// Stand-in for DG.Tweening.Tween (DOTween, Demigiant; not available here): the timeline every tween and sequence shares (delay, loops, callbacks), run on the frame loop.
using System;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;

namespace DG.Tweening
{
    public abstract class Tween
    {
        /// <summary>Speed of this tween (1 = normal). Tweenable with DOTimeScale.</summary>
        public float timeScale = 1f;

        internal object id;
        internal object target;
        internal TweenCallback onStart;
        internal TweenCallback onPlay;
        internal TweenCallback onUpdate;
        internal TweenCallback onStepComplete;
        internal TweenCallback onComplete;
        internal TweenCallback onKill;

        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease easeType = DOTween.defaultEaseType;
        internal float easeOvershootOrAmplitude = 1.70158f;
        internal bool isIndependentUpdate;
        internal bool autoKill = true;

        internal bool active = true;
        internal bool isPlaying = true;
        internal bool isComplete;
        internal bool startupDone;
        internal bool playedOnce;
        internal bool delayComplete = true;
        internal bool creationLocked;
        internal bool isSequenced;
        internal float elapsedDelay;
        internal float position;
        internal int completedLoops;

        /// <summary>Captures start values and the like the first time the tween runs (after its delay).</summary>
        internal abstract void Startup();

        /// <summary>Puts the target where the tween is at <paramref name="loopPosition"/> (0..duration, already mirrored for yoyo).</summary>
        internal abstract void ApplyAt(float loopPosition, int loopIndex, UpdateMode mode);

        /// <summary>Called when a restart loop begins again, before applying its first position.</summary>
        internal virtual void OnLoopRestart() { }

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * Math.Max(loops, 1);

        /// <summary>Advances the tween by <paramref name="dt"/> seconds of its own time, firing callbacks.</summary>
        internal void Advance(float dt)
        {
            if (!active || isComplete) return;
            if (!delayComplete)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
                delayComplete = true;
            }
            Goto(completedLoops * duration + position + dt, UpdateMode.Update);
        }

        /// <summary>Jumps to <paramref name="fullPosition"/> seconds from the start (loops included, delay excluded).</summary>
        internal void Goto(float fullPosition, UpdateMode mode)
        {
            if (!active) return;
            creationLocked = true;
            if (!startupDone)
            {
                startupDone = true;
                if (!SafeStartup()) return;
            }
            if (!playedOnce && mode == UpdateMode.Update)
            {
                playedOnce = true;
                if (!Fire(onStart)) return;
                if (!Fire(onPlay)) return;
            }

            int prevLoops = completedLoops;
            bool wasComplete = isComplete;
            int newLoops;
            float newPosition;
            if (fullPosition < 0f) fullPosition = 0f;
            if (duration <= 0f)
            {
                newLoops = loops < 0 ? completedLoops + 1 : Math.Max(loops, 1);
                newPosition = 0f;
            }
            else
            {
                newLoops = (int)(fullPosition / duration);
                newPosition = fullPosition - newLoops * duration;
                if (newPosition < 0f) newPosition = 0f;
            }
            if (loops >= 0 && newLoops >= Math.Max(loops, 1))
            {
                newLoops = Math.Max(loops, 1);
                newPosition = duration;
            }
            isComplete = loops >= 0 && newLoops >= Math.Max(loops, 1);

            // A restart loop that began again since the last step first finishes the previous lap.
            if (newLoops > prevLoops && !(isComplete && newLoops == prevLoops + 1))
            {
                completedLoops = prevLoops;
                position = duration;
                ApplyLoopPosition(prevLoops, mode);
                if (!active) return;
                if (loopType == LoopType.Restart) OnLoopRestart();
            }
            completedLoops = newLoops;
            position = newPosition;
            ApplyLoopPosition(isComplete ? newLoops - 1 : newLoops, mode);
            if (!active) return;

            if (mode != UpdateMode.IgnoreOnUpdate && !Fire(onUpdate)) return;
            if (mode == UpdateMode.Update)
            {
                for (int i = prevLoops; i < newLoops; i++)
                {
                    if (!Fire(onStepComplete)) return;
                }
            }
            if (isComplete && !wasComplete)
            {
                if (mode != UpdateMode.IgnoreOnComplete && !Fire(onComplete)) return;
                isPlaying = false;
                if (autoKill && !isSequenced) DoKill();
            }
        }

        private void ApplyLoopPosition(int loopIndex, UpdateMode mode)
        {
            float p = position;
            if (loopType == LoopType.Yoyo && loopIndex % 2 != 0) p = duration - p;
            ApplyAt(p, loopIndex, mode);
        }

        /// <summary>Jumps to the end. Infinite loops cannot complete, as in DOTween.</summary>
        internal bool DoComplete(UpdateMode mode)
        {
            if (!active || loops < 0 || isComplete) return false;
            delayComplete = true;
            Goto(FullDuration, mode);
            isPlaying = false;
            return true;
        }

        internal void DoKill()
        {
            if (!active) return;
            active = false;
            isPlaying = false;
            TweenManager.Remove(this);
            Fire(onKill);
        }

        /// <summary>Puts the tween back at its start (before the delay).</summary>
        internal virtual void DoRewind()
        {
            if (!active) return;
            if (startupDone)
            {
                completedLoops = 0;
                position = 0f;
                isComplete = false;
                OnLoopRestart();
                ApplyAt(0f, 0, UpdateMode.Goto);
            }
            elapsedDelay = 0f;
            delayComplete = delay <= 0f;
            isComplete = false;
        }

        private bool SafeStartup()
        {
            try
            {
                Startup();
                return true;
            }
            catch (Exception e)
            {
                TweenManager.LogSafeMode("Target or field is missing/null", e, false);
                DoKill();
                return false;
            }
        }

        /// <summary>Runs a callback as DOTween's safe mode does (an exception is logged, not thrown). Returns false if the tween died.</summary>
        internal bool Fire(TweenCallback callback)
        {
            if (callback != null)
            {
                try
                {
                    callback();
                }
                catch (Exception e)
                {
                    TweenManager.LogSafeMode("An error inside a tween callback was taken care of", e, true);
                }
            }
            return active;
        }
    }
}
