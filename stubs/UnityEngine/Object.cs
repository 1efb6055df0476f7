// Stand-in for UnityEngine.Object (Unity engine, not served by any registry): names, identity and the
// "destroyed equals null" rule of Unity objects. Instantiate copies through CloneObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        private static int nextInstanceId;
        private readonly int instanceId = ++nextInstanceId;
        private string objectName = "";

        internal bool destroyed;

        public virtual string name
        {
            get { return this.objectName; }
            set { this.objectName = value; }
        }

        public int GetInstanceID()
        {
            return this.instanceId;
        }

        /// <summary>A copy of this object; GameObject and Component override it.</summary>
        internal virtual Object CloneObject(Transform parent)
        {
            return (Object)this.MemberwiseClone();
        }

        internal virtual void DestroyNow()
        {
            this.destroyed = true;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>Destroys at the end of the current frame, or after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed)
            {
                return;
            }
            LowLevel.PlayerLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!(obj is null) && !obj.destroyed)
            {
                obj.DestroyNow();
            }
        }

        /// <summary>Keeps the root object (or the root object of the component) when the next scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.keptOnLoad = true;
            }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.CloneObject(null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)original.CloneObject(parent);
        }

        public static Object Instantiate(Object original)
        {
            return original.CloneObject(null);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return original.CloneObject(parent);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && this.destroyed;
        }

        public override int GetHashCode()
        {
            return this.instanceId;
        }

        public override string ToString()
        {
            return this.name;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.destroyed;
            bool yNull = y is null || y.destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !(exists is null) && !exists.destroyed;
        }
    }
}
