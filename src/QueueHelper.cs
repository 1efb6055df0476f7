using System.Collections.Generic;

namespace ETHotfix
{
	public static class QueueHelper
	{
		/// <summary>Enqueues the item unless the queue already holds it.</summary>
		public static void UniqueEnqueue<T>(this Queue<T> queue, T item)
		{
			if (!queue.Contains(item))
			{
				queue.Enqueue(item);
			}
		}
	}
}
