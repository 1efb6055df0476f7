// Stand-in for UnityEngine.GameObject (Unity engine): a real hierarchy of objects with components;
// MonoBehaviours are woken and enabled the way the Unity player does it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        /// <summary>
        /// Any int is accepted. Unity allows only layers 0 to 31 and logs an error for any other
        /// value.
        /// </summary>
        public int layer;
        /// <summary>
        /// Any string is accepted as a tag. Unity throws for a tag that is not defined in the
        /// project.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            this.transform = new Transform();
            this.Attach(this.transform);
            LowLevel.PlayerLoop.gameObjects.Add(this);
            foreach (Type type in components)
            {
                this.AddComponent(type);
            }
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf => this.active;

        /// <summary>A loaded prefab: outside the scene, never active; Instantiate makes live copies.</summary>
        private bool asset;

        /// <summary>
        /// A blank placeholder for art that is absent (a prefab marked "blank"): it has any child the
        /// code finds by name, and any component the code asks for, blank as well.
        /// </summary>
        internal bool blank;

        /// <summary>Marked with DontDestroyOnLoad: as a root object, it outlives the scene.</summary>
        internal bool keptOnLoad;

        internal void MakeAsset()
        {
            this.asset = true;
            LowLevel.PlayerLoop.gameObjects.Remove(this);
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = this.transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.active || t.gameObject.asset)
                    {
                        return false;
                    }
                }
                return !this.destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (this.active == value)
            {
                return;
            }
            bool was = this.activeInHierarchy;
            this.active = value;
            if (was != this.activeInHierarchy)
            {
                this.PropagateActive(value);
            }
        }

        private void PropagateActive(bool value)
        {
            foreach (Component component in this.components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    behaviour.OnActiveChanged(value);
                }
            }
            foreach (Transform child in this.transform.children.ToArray())
            {
                if (child.gameObject.active)
                {
                    child.gameObject.PropagateActive(value);
                }
            }
        }

        private void Attach(Component component)
        {
            component.attachedTo = this;
            this.components.Add(component);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)this.AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType, true);
            this.Attach(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.OnAdded();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)this.GetComponent(typeof(T));
        }

        /// <summary>The component of that type the object holds, or null (a blank adds none here).</summary>
        private Component Held(Type type)
        {
            foreach (Component component in this.components)
            {
                if (type.IsInstanceOfType(component) && !component.destroyed)
                {
                    return component;
                }
            }
            return null;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in this.components)
            {
                if (type.IsInstanceOfType(component) && !component.destroyed)
                {
                    return component;
                }
            }
            // For a blank object, asking for a missing component adds one. Unity returns null when
            // the object has no component of that type.
            if (this.blank && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                    null, Type.EmptyTypes, null) != null)
            {
                Component added = this.AddComponent(type);
                if (added is global::UITweener tweener)
                {
                    // A blank tween waits to be played, as a tween on a prefab does.
                    tweener.enabled = false;
                }
                return added;
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component component in this.components)
            {
                if (component is T t && !component.destroyed)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = this.GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : this.blank ? this.GetComponent<T>() : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            this.Collect(list, includeInactive);
            return list.ToArray();
        }

        private void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !this.activeInHierarchy)
            {
                return;
            }
            list.AddRange(this.GetComponents<T>());
            foreach (Transform child in this.transform.children)
            {
                child.gameObject.Collect(list, includeInactive);
            }
        }

        public T GetComponentInParent<T>()
        {
            // This walks up through inactive parents as well. Unity's GetComponentInParent, unless
            // told to include inactive objects, returns only components on active objects.
            for (Transform t = this.transform; t != null; t = t.parent)
            {
                T found = (T)(object)t.gameObject.Held(typeof(T));
                if (found != null)
                {
                    return found;
                }
            }
            return this.blank ? this.GetComponent<T>() : default;
        }

        /// <summary>Finds an active object by name, or by a path from a root ("a/b/c").</summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject go in LowLevel.PlayerLoop.gameObjects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy || go.name != path[path.Length - 1])
                {
                    continue;
                }
                Transform t = go.transform;
                bool matches = true;
                for (int i = path.Length - 2; i >= 0 && matches; --i)
                {
                    t = t.parent;
                    matches = t != null && t.name == path[i];
                }
                if (matches && (path.Length == 1 || name.StartsWith("/") == false || t.parent == null))
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in LowLevel.PlayerLoop.gameObjects)
            {
                if (!go.destroyed && go.activeInHierarchy && go.tag == tag)
                {
                    return go;
                }
            }
            return null;
        }

        internal override Object CloneObject(Transform parent)
        {
            // The copy keeps the source's name. Unity's Instantiate adds a "(Clone)" suffix to the
            // name of the top object it copies.
            GameObject copy = new GameObject(this.name) { layer = this.layer, tag = this.tag, active = this.active, blank = this.blank };
            copy.transform.CopyFrom(this.transform);
            if (parent != null)
            {
                copy.transform.SetParent(parent, false);
            }
            foreach (Component component in this.components)
            {
                if (component is Transform || component.destroyed)
                {
                    continue;
                }
                Component clone = component.CloneComponent();
                copy.Attach(clone);
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.OnAdded();
                }
            }
            foreach (Transform child in this.transform.children.ToArray())
            {
                child.gameObject.CloneObject(copy.transform);
            }
            return copy;
        }

        internal override void DestroyNow()
        {
            if (this.destroyed)
            {
                return;
            }
            foreach (Transform child in this.transform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component component in this.components.ToArray())
            {
                component.DestroyNow();
            }
            this.transform.SetParent(null, false);
            this.destroyed = true;
            LowLevel.PlayerLoop.gameObjects.Remove(this);
        }
    }
}
