/*
 * Keeps a queue of spare objects per type behind the single static Instance. Fetch returns a
 * queued object or creates a new one, and Recycle queues an object under its runtime type for a
 * later Fetch. Objects come back exactly as they were recycled, with no reset.
 */
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public class MessagePool
    {
        public static MessagePool Instance { get; } = new MessagePool();
        readonly Dictionary<Type, Queue<object>> dictionary = new Dictionary<Type, Queue<object>>();
        /// <summary>
        /// 对象从池中取
        /// </summary>
        public object Fetch(Type type)
        {
            if (!dictionary.TryGetValue(type, out Queue<object> queue))
            {
                queue = new Queue<object>();
                dictionary.Add(type, queue);
            }

            object obj;
            if (queue.Count > 0)
            {
                obj = queue.Dequeue();
            }
            else
            {
                // Needs a public parameterless constructor; Activator.CreateInstance throws
                // MissingMethodException otherwise.
                obj = Activator.CreateInstance(type);
            }
            return obj;
        }

        public T Fetch<T>() where T : class
        {
            return (T)Fetch(typeof(T));
        }

        public void Recycle(object obj)
        {
            // Keyed by runtime type, so an object passed through a base-typed variable lands in
            // its concrete type's queue; a null argument throws NullReferenceException here.
            Type type = obj.GetType();
            if (!dictionary.TryGetValue(type, out Queue<object> queue))
            {
                queue = new Queue<object>();
                dictionary.Add(type, queue);
            }
            queue.Enqueue(obj);
        }
        
    }
}
