// Stand-in for UnityEngine.Transform (Unity engine): the parent and child hierarchy. Positions,
// rotations and scales are kept in Transform.Space.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent
        {
            get { return this.parentTransform; }
            set { this.SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentTransform != null)
                {
                    t = t.parentTransform;
                }
                return t;
            }
        }

        public int childCount => this.children.Count;

        public void SetParent(Transform newParent)
        {
            this.SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (this.parentTransform == newParent)
            {
                return;
            }
            // No check stops newParent from being this transform or one of its descendants, a
            // parenting Unity refuses.
            this.BeforeParentChange(newParent, worldPositionStays);
            this.parentTransform?.children.Remove(this);
            this.parentTransform = newParent;
            newParent?.children.Add(this);
            this.AfterParentChange(worldPositionStays);
        }

        partial void BeforeParentChange(Transform newParent, bool worldPositionStays);

        partial void AfterParentChange(bool worldPositionStays);

        partial void CopyLocal(Transform source);

        internal void CopyFrom(Transform source)
        {
            this.CopyLocal(source);
        }

        public Transform GetChild(int index)
        {
            return this.children[index];
        }

        /// <summary>Finds a descendant by a relative path of child names ("a/b").</summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                Transform next = null;
                foreach (Transform child in current.children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                // Under an object marked blank, a missing child is made on the spot, named after
                // the path part; Unity's Find never creates objects and returns null.
                if (next == null && current.gameObject.blank)
                {
                    GameObject child = new GameObject(part) { blank = true };
                    child.transform.SetParent(current, false);
                    next = child.transform;
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public int GetSiblingIndex()
        {
            // A transform without a parent always gives 0 here, while Unity gives its place among
            // the scene's root objects.
            return this.parentTransform == null ? 0 : this.parentTransform.children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            // Without a parent nothing moves here, while Unity reorders the scene's root objects.
            if (this.parentTransform == null)
            {
                return;
            }
            List<Transform> siblings = this.parentTransform.children;
            siblings.Remove(this);
            siblings.Insert(Mathf.Clamp(index, 0, siblings.Count), this);
        }

        public void SetAsLastSibling()
        {
            this.SetSiblingIndex(int.MaxValue);
        }

        public void SetAsFirstSibling()
        {
            this.SetSiblingIndex(0);
        }

        public bool IsChildOf(Transform ancestor)
        {
            for (Transform t = this; t != null; t = t.parentTransform)
            {
                if (t == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        public IEnumerator GetEnumerator()
        {
            // Walks a copy of the child list, so adding or removing children during the loop does
            // not change it; Unity's enumerator reads the children live by index.
            return this.children.ToArray().GetEnumerator();
        }
    }
}
