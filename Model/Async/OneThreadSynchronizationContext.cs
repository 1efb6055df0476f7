using System;
using System.Collections.Concurrent;
using System.Threading;

namespace ETModel
{
	/// <summary>
	/// The main thread's context: work posted from other threads (sockets, tasks) runs in Update,
	/// once a frame, on the main thread.
	/// </summary>
	public class OneThreadSynchronizationContext : SynchronizationContext
	{
		public static OneThreadSynchronizationContext Instance { get; } = new OneThreadSynchronizationContext();

		/// <summary>The thread that last ran Update: the player's main thread.</summary>
		private int mainThreadId = Thread.CurrentThread.ManagedThreadId;
		private readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

		public void Update()
		{
			this.mainThreadId = Thread.CurrentThread.ManagedThreadId;
			while (this.queue.TryDequeue(out Action action))
			{
				try
				{
					action();
				}
				catch (Exception e)
				{
					Log.Error(e);
				}
			}
		}

		public override void Post(SendOrPostCallback callback, object state)
		{
			this.Post(() => callback(state));
		}

		public void Post(Action action)
		{
			if (Thread.CurrentThread.ManagedThreadId == this.mainThreadId)
			{
				action();
				return;
			}
			this.queue.Enqueue(action);
		}
	}
}
