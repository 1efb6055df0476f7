// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (Unity engine): components on a
// GameObject; MonoBehaviour messages (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy)
// and coroutines run from PlayerLoop.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject attachedTo;

        public GameObject gameObject => this.attachedTo;

        public Transform transform => this.attachedTo?.transform;

        public override string name
        {
            get { return this.attachedTo != null ? this.attachedTo.name : base.name; }
            set
            {
                if (this.attachedTo != null)
                {
                    this.attachedTo.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        public string tag
        {
            get { return this.attachedTo.tag; }
            set { this.attachedTo.tag = value; }
        }

        public T GetComponent<T>() => this.attachedTo.GetComponent<T>();

        public Component GetComponent(Type type) => this.attachedTo.GetComponent(type);

        public T[] GetComponents<T>() => this.attachedTo.GetComponents<T>();

        public T GetComponentInChildren<T>(bool includeInactive = false) => this.attachedTo.GetComponentInChildren<T>(includeInactive);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => this.attachedTo.GetComponentsInChildren<T>(includeInactive);

        public T GetComponentInParent<T>() => this.attachedTo.GetComponentInParent<T>();

        internal virtual Component CloneComponent()
        {
            // This is a shallow field copy. A cloned list or array is shared with the original,
            // and a reference to an object in the copied hierarchy still points at the original.
            // Unity's Instantiate gives the copy its own serialized data and remaps such
            // references into the copy.
            return (Component)this.MemberwiseClone();
        }

        internal override Object CloneObject(Transform parent)
        {
            GameObject copy = (GameObject)this.attachedTo.CloneObject(parent);
            return copy.GetComponent(this.GetType());
        }

        internal override void DestroyNow()
        {
            if (this.destroyed)
            {
                return;
            }
            this.destroyed = true;
            this.attachedTo?.components.Remove(this);
        }
    }

    public partial class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return this.isEnabled; }
            set
            {
                if (this.isEnabled == value)
                {
                    return;
                }
                this.isEnabled = value;
                this.OnEnabledChanged(value);
            }
        }

        public bool isActiveAndEnabled => this.isEnabled && this.gameObject != null && this.gameObject.activeInHierarchy;

        internal virtual void OnEnabledChanged(bool value)
        {
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal void Send(string message, params object[] args)
        {
            MethodInfo method = LowLevel.PlayerLoop.Method(this.GetType(), message);
            if (method == null || method.GetParameters().Length != args.Length)
            {
                return;
            }
            try
            {
                method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal void OnAdded()
        {
            LowLevel.PlayerLoop.behaviours.Add(this);
            if (this.gameObject.activeInHierarchy)
            {
                this.OnActiveChanged(true);
            }
        }

        internal void OnActiveChanged(bool active)
        {
            if (active && !this.awoken)
            {
                this.awoken = true;
                this.Send("Awake");
            }
            if (this.enabled && !this.destroyed)
            {
                this.Send(active ? "OnEnable" : "OnDisable");
            }
            if (!active)
            {
                LowLevel.PlayerLoop.StopCoroutines(this, null);
            }
        }

        internal override void OnEnabledChanged(bool value)
        {
            if (this.awoken && this.gameObject.activeInHierarchy)
            {
                this.Send(value ? "OnEnable" : "OnDisable");
            }
        }

        internal override void DestroyNow()
        {
            if (this.destroyed)
            {
                return;
            }
            if (this.awoken && this.enabled && this.gameObject.activeInHierarchy)
            {
                this.Send("OnDisable");
            }
            LowLevel.PlayerLoop.StopCoroutines(this, null);
            if (this.awoken)
            {
                this.Send("OnDestroy");
            }
            base.DestroyNow();
            LowLevel.PlayerLoop.behaviours.Remove(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return LowLevel.PlayerLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine?.Stop();
        }

        public void StopCoroutine(IEnumerator routine)
        {
            LowLevel.PlayerLoop.StopCoroutines(this, routine);
        }

        public void StopAllCoroutines()
        {
            LowLevel.PlayerLoop.StopCoroutines(this, null);
        }
    }
}
