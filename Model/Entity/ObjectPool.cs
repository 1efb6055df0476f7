/*
 * Reuses components per exact runtime type: Recycle queues an instance under its GetType(), and
 * Fetch dequeues one of that type or builds a new one with its parameterless constructor, marking
 * either one as pooled.
 */
using System;
using System.Collections.Generic;

namespace ETModel
{
	/// <summary>Keeps disposed pooled components by type and hands them out again.</summary>
	public class ObjectPool
	{
		private readonly Dictionary<Type, Queue<Component>> pool = new Dictionary<Type, Queue<Component>>();

		public Component Fetch(Type type)
		{
			Component component;
			if (this.pool.TryGetValue(type, out Queue<Component> queue) && queue.Count > 0)
			{
				component = queue.Dequeue();
			}
			else
			{
				component = (Component)Activator.CreateInstance(type);
			}
			component.IsFromPool = true;
			return component;
		}

		public T Fetch<T>() where T : Component
		{
			return (T)this.Fetch(typeof(T));
		}

		public void Recycle(Component component)
		{
			Type type = component.GetType();
			if (!this.pool.TryGetValue(type, out Queue<Component> queue))
			{
				queue = new Queue<Component>();
				this.pool.Add(type, queue);
			}
			// Nothing checks whether the instance is already queued, so recycling it twice queues
			// it twice.
			queue.Enqueue(component);
		}

		public void Clear()
		{
			this.pool.Clear();
		}
	}
}
