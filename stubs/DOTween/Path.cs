// Stand-in for DG.Tweening.Plugins.Core.PathCore.Path (DOTween, Demigiant; not available here): a linear or Catmull-Rom path through waypoints, travelled at constant speed.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Plugins.Core.PathCore
{
    public class Path
    {
        public PathType type;
        public int subdivisionsXSegment;
        /// <summary>Waypoints, including the start position once the tween has started.</summary>
        public Vector3[] wps;
        /// <summary>Length of the path up to each waypoint from the one before it (wpLengths[0] is 0).</summary>
        public float[] wpLengths;
        public float length;
        public bool isFinalized;

        // Sampled points along the path and the distance from the start to each.
        private readonly List<Vector3> _samples = new List<Vector3>();
        private readonly List<float> _sampleDistances = new List<float>();

        public Path(PathType type, Vector3[] waypoints, int subdivisionsXSegment)
        {
            this.type = type;
            this.subdivisionsXSegment = subdivisionsXSegment < 1 ? 1 : subdivisionsXSegment;
            // Copied, so the caller may reuse its array for the next path.
            wps = (Vector3[])waypoints.Clone();
        }

        /// <summary>Adds the start position (and the way back to it for a closed path) and measures the path.</summary>
        internal void Finalize(Vector3 startPosition, bool isClosedPath)
        {
            if (isFinalized) return;
            isFinalized = true;
            var points = new List<Vector3>(wps.Length + 2) { startPosition };
            points.AddRange(wps);
            if (isClosedPath) points.Add(startPosition);
            wps = points.ToArray();

            int subdivisions = type == PathType.Linear ? 1 : subdivisionsXSegment;
            wpLengths = new float[wps.Length];
            _samples.Add(wps[0]);
            _sampleDistances.Add(0f);
            float total = 0f;
            for (int i = 0; i < wps.Length - 1; i++)
            {
                float segmentLength = 0f;
                Vector3 prev = wps[i];
                for (int s = 1; s <= subdivisions; s++)
                {
                    Vector3 p = PointOnSegment(i, (float)s / subdivisions, isClosedPath);
                    float d = (p - prev).magnitude;
                    segmentLength += d;
                    total += d;
                    _samples.Add(p);
                    _sampleDistances.Add(total);
                    prev = p;
                }
                wpLengths[i + 1] = segmentLength;
            }
            length = total;
        }

        private Vector3 PointOnSegment(int i, float t, bool isClosedPath)
        {
            Vector3 p1 = wps[i];
            Vector3 p2 = wps[i + 1];
            if (type == PathType.Linear) return p1 + (p2 - p1) * t;
            int last = wps.Length - 1;
            Vector3 p0 = i > 0 ? wps[i - 1] : (isClosedPath && last > 1 ? wps[last - 1] : p1);
            Vector3 p3 = i + 2 <= last ? wps[i + 2] : (isClosedPath && last > 1 ? wps[1] : p2);
            float t2 = t * t;
            float t3 = t2 * t;
            return (p1 * 2f
                    + (p2 - p0) * t
                    + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * t2
                    + (p1 * 3f - p0 - p2 * 3f + p3) * t3) * 0.5f;
        }

        /// <summary>The point at <paramref name="perc"/> (0..1) of the path's length.</summary>
        public Vector3 GetPoint(float perc)
        {
            if (_samples.Count == 0) return wps.Length > 0 ? wps[0] : Vector3.zero;
            if (perc <= 0f || length <= 0f) return _samples[0];
            float distance = perc * length;
            if (distance >= length) return _samples[_samples.Count - 1];
            int lo = 0, hi = _sampleDistances.Count - 1;
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if (_sampleDistances[mid] <= distance) lo = mid; else hi = mid;
            }
            float span = _sampleDistances[hi] - _sampleDistances[lo];
            float f = span > 0f ? (distance - _sampleDistances[lo]) / span : 0f;
            return _samples[lo] + (_samples[hi] - _samples[lo]) * f;
        }
    }
}
