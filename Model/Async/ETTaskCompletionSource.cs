/*
 * Exposes the completing side of an ETTask or ETTask<T>. The Set methods throw if the task is
 * already complete, and the Try methods return false instead. Whichever call completes the task
 * also runs its continuations synchronously, before the call returns.
 */
using System;

namespace ETModel
{
	/// <summary>Completes its Task from outside: once, with a result or an exception.</summary>
	public class ETTaskCompletionSource
	{
		public ETTask Task { get; } = new ETTask();

		public void SetResult()
		{
			this.Task.SetResult();
		}

		public bool TrySetResult()
		{
			return this.Task.TrySetResult();
		}

		public void SetException(Exception e)
		{
			// Goes through the Try form so that a second completion throws instead of replacing
			// the first outcome.
			if (!this.Task.TrySetException(e))
			{
				throw new InvalidOperationException("the task has already completed");
			}
		}

		public bool TrySetException(Exception e)
		{
			return this.Task.TrySetException(e);
		}
	}

	public class ETTaskCompletionSource<T>
	{
		public ETTask<T> Task { get; } = new ETTask<T>();

		public void SetResult(T result)
		{
			this.Task.SetResult(result);
		}

		public bool TrySetResult(T result)
		{
			return this.Task.TrySetResult(result);
		}

		public void SetException(Exception e)
		{
			if (!this.Task.TrySetException(e))
			{
				throw new InvalidOperationException("the task has already completed");
			}
		}

		public bool TrySetException(Exception e)
		{
			return this.Task.TrySetException(e);
		}
	}
}
