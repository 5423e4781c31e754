// Stand-in for MEC.Timing (More Effective Coroutines, Trinary Software; not available here): runs IEnumerator<float> coroutines on the frame loop from a hidden "Timing Controller" object.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using UnityEngine;

namespace MEC
{
    /// <summary>
    /// A coroutine yields the LocalTime at which it wants to go on: Timing.WaitForSeconds(x) is
    /// LocalTime + x, and any time already reached (0, WaitForOneFrame) means the next frame.
    /// </summary>
    public class Timing : MonoBehaviour
    {
        /// <summary>Yield this to go on next frame.</summary>
        public const float WaitForOneFrame = float.NegativeInfinity;

        private sealed class Routine
        {
            internal int id;
            internal IEnumerator<float> enumerator;
            internal string tag;
            internal float resumeAt;
            internal CoroutineHandle waitingFor;
            internal bool done;
        }

        private static readonly List<Routine> _routines = new List<Routine>();
        private static Timing _instance;
        private static int _nextId;
        private static Routine _current;
        private static float _localTime;
        private static float _deltaTime;
        private static readonly List<Exception> _caught = new List<Exception>();

        public static Timing Instance
        {
            get
            {
                if (_instance == null)
                {
                    if (!ReferenceEquals(_instance, null))
                    {
                        // The previous controller was destroyed with everything else (a reset):
                        // its coroutines and clock go too.
                        _routines.Clear();
                        _caught.Clear();
                        _localTime = 0f;
                        _deltaTime = 0f;
                    }
                    var go = new GameObject("Timing Controller");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<Timing>();
                }
                return _instance;
            }
        }

        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine)
        {
            return RunCoroutine(coroutine, null);
        }

        /// <summary>Starts the coroutine and runs it to its first yield at once, as MEC does.</summary>
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine, string tag)
        {
            if (coroutine == null) return new CoroutineHandle();
            Timing unused = Instance;
            var routine = new Routine { id = ++_nextId, enumerator = coroutine, tag = tag };
            _routines.Add(routine);
            Step(routine);
            return new CoroutineHandle(routine.id);
        }

        public static int KillCoroutines(CoroutineHandle handle)
        {
            Routine r = Find(handle);
            if (r == null) return 0;
            r.done = true;
            _routines.Remove(r);
            return 1;
        }

        public static bool IsRunning(CoroutineHandle handle) => Find(handle) != null;

        /// <summary>The LocalTime <paramref name="waitTime"/> seconds from now; yield it to wait that long.</summary>
        public static float WaitForSeconds(float waitTime)
        {
            if (float.IsNaN(waitTime)) waitTime = 0f;
            return _localTime + waitTime;
        }

        /// <summary>Yield this to wait until the other coroutine has finished.</summary>
        public static float WaitUntilDone(CoroutineHandle otherCoroutine)
        {
            if (_current == null || !IsRunning(otherCoroutine)) return 0f;
            _current.waitingFor = otherCoroutine;
            return float.NaN;
        }

        private static Routine Find(CoroutineHandle handle)
        {
            if (!handle.IsValid) return null;
            foreach (Routine r in _routines)
            {
                if (r.id == handle.Id && !r.done) return r;
            }
            return null;
        }

        /// <summary>Runs the coroutine to its next yield and records when it goes on.</summary>
        private static void Step(Routine routine)
        {
            Routine previous = _current;
            _current = routine;
            routine.waitingFor = new CoroutineHandle();
            bool more;
            try
            {
                more = routine.enumerator.MoveNext();
            }
            catch (Exception e)
            {
                // As in MEC the coroutine ends; the error is rethrown from the controller's Update
                // so the engine reports it like any script error (later ones are logged).
                if (_caught.Count > 0) Debug.LogException(e);
                _caught.Add(e);
                more = false;
            }
            finally
            {
                _current = previous;
            }
            if (routine.done) return;
            if (!more)
            {
                routine.done = true;
                _routines.Remove(routine);
                return;
            }
            float value = routine.enumerator.Current;
            // NaN without a pending wait (or any other NaN) goes on next frame.
            routine.resumeAt = float.IsNaN(value) ? float.NegativeInfinity : value;
        }

        private void Update()
        {
            if (_instance != this) return;
            _deltaTime = Time.deltaTime;
            _localTime += _deltaTime;
            foreach (Routine routine in _routines.ToArray())
            {
                if (routine.done) continue;
                if (routine.waitingFor.IsValid)
                {
                    if (IsRunning(routine.waitingFor)) continue;
                    routine.waitingFor = new CoroutineHandle();
                }
                else if (routine.resumeAt > _localTime)
                {
                    continue;
                }
                Step(routine);
            }
            if (_caught.Count > 0)
            {
                Exception first = _caught[0];
                _caught.Clear();
                ExceptionDispatchInfo.Capture(first).Throw();
            }
        }
    }
}
