// Stand-in for DOTween (DG.Tweening), its path tweens: the local position moves at an even speed
// along straight lines or a Catmull-Rom curve through the waypoints, from where the transform is.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public sealed class PathTweener : Tweener
    {
        private readonly Transform transform;
        private readonly Vector3[] waypoints;
        private readonly PathType pathType;
        private readonly int resolution;
        private readonly List<Vector3> samples = new List<Vector3>();
        private readonly List<float> distances = new List<float>();
        private readonly List<float> waypointDistances = new List<float>();
        private AxisConstraint lockPosition;

        internal PathTweener(Transform transform, Vector3[] waypoints, float duration, PathType pathType, int resolution) : base(transform, duration)
        {
            this.transform = transform;
            this.waypoints = waypoints;
            this.pathType = pathType;
            this.resolution = Math.Max(1, resolution);
        }

        public PathTweener SetOptions(bool closePath, AxisConstraint lockPosition = AxisConstraint.None, AxisConstraint lockRotation = AxisConstraint.None)
        {
            // closePath and lockRotation are ignored; in DOTween, closePath adds a segment from
            // the last waypoint back to the start.
            this.lockPosition = lockPosition;
            return this;
        }

        protected override float OnStartup()
        {
            List<Vector3> points = new List<Vector3> { this.transform.localPosition };
            points.AddRange(this.waypoints);
            this.Add(points[0]);
            this.waypointDistances.Add(0f);
            for (int i = 0; i + 1 < points.Count; ++i)
            {
                // From where the transform already is at the first waypoint (the fish are placed there first), no curve: equal points make no loop.
                if (this.pathType == PathType.CatmullRom && points[i] != points[i + 1])
                {
                    Vector3 p0 = points[Math.Max(i - 1, 0)];
                    Vector3 p3 = points[Math.Min(i + 2, points.Count - 1)];
                    for (int j = 1; j < this.resolution; ++j)
                    {
                        this.Add(CatmullRom(p0, points[i], points[i + 1], p3, (float)j / this.resolution));
                    }
                }
                this.Add(points[i + 1]);
                this.waypointDistances.Add(this.distances[this.distances.Count - 1]);
            }
            return this.distances[this.distances.Count - 1];
        }

        private void Add(Vector3 point)
        {
            float distance = this.samples.Count == 0 ? 0f : this.distances[this.distances.Count - 1] + Vector3.Distance(this.samples[this.samples.Count - 1], point);
            this.samples.Add(point);
            this.distances.Add(distance);
        }

        private static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (t * t) + (3f * p1 - p0 - 3f * p2 + p3) * (t * t * t));
        }

        internal override void ApplyAt(float t, float time)
        {
            float total = this.distances[this.distances.Count - 1];
            float at = Evaluate(this.ease, t) * total;
            int k = 0;
            while (k + 2 < this.distances.Count && this.distances[k + 1] < at)
            {
                ++k;
            }
            Vector3 position = this.samples[k];
            if (k + 1 < this.samples.Count)
            {
                float length = this.distances[k + 1] - this.distances[k];
                position = Vector3.LerpUnclamped(this.samples[k], this.samples[k + 1], length > 0f ? (at - this.distances[k]) / length : 1f);
            }
            Vector3 current = this.transform.localPosition;
            if ((this.lockPosition & AxisConstraint.X) != 0)
            {
                position.x = current.x;
            }
            if ((this.lockPosition & AxisConstraint.Y) != 0)
            {
                position.y = current.y;
            }
            if ((this.lockPosition & AxisConstraint.Z) != 0)
            {
                position.z = current.z;
            }
            this.transform.localPosition = position;
        }

        /// <summary>The time from the start at which the tween is at a waypoint (0 = the first one given).</summary>
        internal float WaypointTime(int waypointIndex)
        {
            float total = this.distances[this.distances.Count - 1];
            int index = Math.Max(0, Math.Min(waypointIndex + 1, this.waypointDistances.Count - 1));
            return total > 0f ? this.waypointDistances[index] / total * this.duration : 0f;
        }
    }
}
