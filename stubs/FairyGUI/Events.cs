// Stand-in for FairyGUI's events (FairyGUI UI library): listeners hold callbacks and call them in
// order; a bubbling call goes on through the parents until a handler stops it.
using System;
using System.Collections.Generic;

namespace FairyGUI
{
    /// <summary>
    /// Each dispatcher keeps one listener per event type, made on first use. A listener keeps its
    /// callbacks in the order they were added, and adding a callback again moves it to the end.
    /// Call and DispatchEvent run one listener over a snapshot of its callbacks, with a fresh
    /// EventContext whose sender is the owner. BubbleEvent runs each dispatcher's listener up the
    /// bubbleParent chain until StopPropagation is called. All of them return whether
    /// PreventDefault was called.
    /// </summary>
    public delegate void EventCallback0();

    public delegate void EventCallback1(EventContext context);

    /// <summary>The name the code gives FairyGUI's events in a using alias; nothing of it is used.</summary>
    public class Event
    {
    }

    /// <summary>What an input event carries: the touch that raised it and where.</summary>
    public class InputEvent
    {
        public int touchId;
        public float x;
        public float y;
        public bool isDoubleClick;

        public UnityEngine.Vector2 position => new UnityEngine.Vector2(this.x, this.y);
    }

    public class EventContext
    {
        internal bool stopped;
        internal bool defaultPrevented;

        /// <summary>The object whose listener is being called.</summary>
        public object sender { get; internal set; }

        /// <summary>The object the event started at.</summary>
        public object initiator { get; internal set; }

        public string type { get; internal set; }

        public object data;

        public InputEvent inputEvent { get; internal set; } = new InputEvent();

        public bool isDefaultPrevented => this.defaultPrevented;

        public void StopPropagation()
        {
            this.stopped = true;
        }

        public void PreventDefault()
        {
            this.defaultPrevented = true;
        }
    }

    /// <summary>Something that owns listeners and has a parent for events to bubble to.</summary>
    public class EventDispatcher
    {
        private readonly Dictionary<string, EventListener> listeners = new Dictionary<string, EventListener>();

        internal virtual EventDispatcher bubbleParent => null;

        internal EventListener GetListener(string type)
        {
            if (!this.listeners.TryGetValue(type, out EventListener listener))
            {
                listener = new EventListener(this, type);
                this.listeners.Add(type, listener);
            }
            return listener;
        }

        internal bool TryGetListener(string type, out EventListener listener)
        {
            return this.listeners.TryGetValue(type, out listener);
        }

        public void AddEventListener(string type, EventCallback1 callback)
        {
            this.GetListener(type).Add(callback);
        }

        public void RemoveEventListener(string type, EventCallback1 callback)
        {
            if (this.listeners.TryGetValue(type, out EventListener listener))
            {
                listener.Remove(callback);
            }
        }

        public bool DispatchEvent(string type)
        {
            return this.DispatchEvent(type, null);
        }

        public bool DispatchEvent(string type, object data)
        {
            if (!this.listeners.TryGetValue(type, out EventListener listener))
            {
                return false;
            }
            return listener.Call(data);
        }

        public bool BubbleEvent(string type, object data)
        {
            EventContext context = new EventContext { type = type, initiator = this, data = data };
            for (EventDispatcher target = this; target != null && !context.stopped; target = target.bubbleParent)
            {
                if (target.listeners.TryGetValue(type, out EventListener listener))
                {
                    listener.Invoke(context);
                }
            }
            return context.defaultPrevented;
        }

        internal void RemoveAllListeners()
        {
            foreach (EventListener listener in this.listeners.Values)
            {
                listener.Clear();
            }
        }
    }

    public class EventListener
    {
        private readonly List<Delegate> callbacks = new List<Delegate>();

        public EventDispatcher owner { get; }

        public string type { get; }

        public EventListener(EventDispatcher owner, string type)
        {
            this.owner = owner;
            this.type = type;
        }

        public bool isEmpty => this.callbacks.Count == 0;

        public void Add(EventCallback1 callback)
        {
            this.callbacks.Remove(callback);
            this.callbacks.Add(callback);
        }

        public void Add(EventCallback0 callback)
        {
            this.callbacks.Remove(callback);
            this.callbacks.Add(callback);
        }

        public void Remove(EventCallback1 callback)
        {
            this.callbacks.Remove(callback);
        }

        public void Remove(EventCallback0 callback)
        {
            this.callbacks.Remove(callback);
        }

        public void Set(EventCallback1 callback)
        {
            this.callbacks.Clear();
            if (callback != null)
            {
                this.callbacks.Add(callback);
            }
        }

        public void Set(EventCallback0 callback)
        {
            this.callbacks.Clear();
            if (callback != null)
            {
                this.callbacks.Add(callback);
            }
        }

        public void Clear()
        {
            this.callbacks.Clear();
        }

        public bool Call()
        {
            return this.Call(null);
        }

        /// <summary>Calls this object's handlers only; returns whether one prevented the default.</summary>
        public bool Call(object data)
        {
            EventContext context = new EventContext { type = this.type, initiator = this.owner, data = data };
            this.Invoke(context);
            return context.defaultPrevented;
        }

        public bool BubbleCall()
        {
            return this.owner.BubbleEvent(this.type, null);
        }

        public bool BubbleCall(object data)
        {
            return this.owner.BubbleEvent(this.type, data);
        }

        internal void Invoke(EventContext context)
        {
            context.sender = this.owner;
            foreach (Delegate callback in this.callbacks.ToArray())
            {
                if (callback is EventCallback1 callback1)
                {
                    callback1(context);
                }
                else
                {
                    ((EventCallback0)callback)();
                }
            }
        }
    }
}
