// Stand-in for Unity's trigger messages (Unity engine physics), plain: once a frame, each pair of
// enabled box colliders on live objects whose boxes (position plus center, size times scale, no
// rotation) overlap gets OnTriggerEnter on the frame they start to, and OnTriggerStay while they do,
// on the MonoBehaviours of both objects. The same boxes are what a raycast (Physics.cs) meets.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class BoxCollider
    {
        private static readonly List<BoxCollider> live = new List<BoxCollider>();

        private static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

        private static bool stepping;

        public BoxCollider()
        {
            live.Add(this);
            if (!stepping)
            {
                stepping = true;
                FrameUpdater.Add(Step);
            }
        }

        internal override Component CloneComponent()
        {
            BoxCollider copy = (BoxCollider) base.CloneComponent();
            live.Add(copy);
            return copy;
        }

        private bool Live => this.enabled && !this.destroyed && this.gameObject != null && this.gameObject.activeInHierarchy;

        private (Vector3 min, Vector3 max) Box()
        {
            Vector3 scale = this.transform.lossyScale;
            Vector3 half = new Vector3(Mathf.Abs(this.size.x * scale.x), Mathf.Abs(this.size.y * scale.y), Mathf.Abs(this.size.z * scale.z)) * 0.5f;
            Vector3 c = this.transform.position + Vector3.Scale(this.center, scale);
            return (c - half, c + half);
        }

        /// <summary>The enabled colliders on live objects of the layers of the mask.</summary>
        internal static List<BoxCollider> Hittable(int layerMask)
        {
            live.RemoveAll(c => c.destroyed);
            return live.FindAll(c => c.Live && (layerMask & (1 << c.gameObject.layer)) != 0);
        }

        /// <summary>Whether the ray meets the box, and how far along it (0 from inside).</summary>
        internal bool Meets(Ray ray, out float distance)
        {
            (Vector3 min, Vector3 max) = this.Box();
            float near = 0f, far = float.MaxValue;
            for (int axis = 0; axis < 3; axis++)
            {
                float origin = ray.origin[axis], direction = ray.direction[axis];
                if (Mathf.Abs(direction) < 1e-6f)
                {
                    if (origin < min[axis] || origin > max[axis])
                    {
                        distance = 0f;
                        return false;
                    }
                    continue;
                }
                float t1 = (min[axis] - origin) / direction, t2 = (max[axis] - origin) / direction;
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            // From inside the box this gives a hit at distance 0, whereas a Unity raycast does not
            // detect a collider around its origin.
            distance = near;
            return near <= far;
        }

        private static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b)
        {
            (Vector3 amin, Vector3 amax) = a;
            (Vector3 bmin, Vector3 bmax) = b;
            return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
        }

        private static bool Step()
        {
            live.RemoveAll(c => c.destroyed);
            List<BoxCollider> now = live.FindAll(c => c.Live);
            // Each box once a frame: a box walks its object's parents.
            List<(Vector3, Vector3)> boxes = now.ConvertAll(c => c.Box());
            HashSet<(BoxCollider, BoxCollider)> still = new HashSet<(BoxCollider, BoxCollider)>();
            List<(BoxCollider, BoxCollider, string)> messages = new List<(BoxCollider, BoxCollider, string)>();
            for (int i = 0; i < now.Count; i++)
            {
                for (int j = i + 1; j < now.Count; j++)
                {
                    BoxCollider a = now[i], b = now[j];
                    // Unity sends trigger messages only when one collider is a trigger and a
                    // Rigidbody is involved, but this stub checks neither, so any two overlapping
                    // live boxes on different objects count.
                    if (a.gameObject == b.gameObject || !Overlap(boxes[i], boxes[j]))
                    {
                        continue;
                    }
                    still.Add((a, b));
                    messages.Add((a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter"));
                }
            }
            // A pair that no longer overlaps just drops out of the set here, whereas Unity would
            // send OnTriggerExit for it.
            touching = still;
            foreach ((BoxCollider a, BoxCollider b, string message) in messages)
            {
                Send(a.gameObject, message, b);
                Send(b.gameObject, message, a);
            }
            return true;
        }

        private static void Send(GameObject target, string message, Collider other)
        {
            if (target.destroyed)
            {
                return;
            }
            foreach (Component component in target.components.ToArray())
            {
                // Unity also sends trigger messages to disabled MonoBehaviours, but this stub
                // skips them.
                if (component is MonoBehaviour behaviour && behaviour.enabled && !behaviour.destroyed)
                {
                    MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Collider) }, null);
                    try
                    {
                        method?.Invoke(behaviour, new object[] { other });
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogException(e.InnerException);
                    }
                }
            }
        }
    }
}
