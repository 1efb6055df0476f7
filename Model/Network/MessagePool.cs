using System;
using System.Collections.Generic;

namespace ETModel
{
	/// <summary>Message instances kept by type for reuse: Fetch takes one back or makes a new one.</summary>
	public class MessagePool
	{
		public static MessagePool Instance { get; } = new MessagePool();

		private readonly Dictionary<Type, Queue<object>> dictionary = new Dictionary<Type, Queue<object>>();

		public object Fetch(Type type)
		{
			if (this.dictionary.TryGetValue(type, out Queue<object> queue) && queue.Count > 0)
			{
				return queue.Dequeue();
			}
			return Activator.CreateInstance(type);
		}

		public void Recycle(object obj)
		{
			Type type = obj.GetType();
			if (!this.dictionary.TryGetValue(type, out Queue<object> queue))
			{
				queue = new Queue<object>();
				this.dictionary.Add(type, queue);
			}
			queue.Enqueue(obj);
		}
	}
}
