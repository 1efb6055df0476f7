/*
 * An awaitable that is its own awaiter and completes once. An await reads IsCompleted and either
 * resumes at once or passes MoveNext to UnsafeOnCompleted, which stores it in continuation.
 * TrySetResult and TrySetException mark the task completed, then Fire runs and clears the stored
 * continuations. GetResult then returns the value or rethrows the captured exception. ETTask<T>
 * repeats this with a value, and ETVoid is the result of methods nobody awaits.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace ETModel
{
	/// <summary>
	/// The framework's awaitable: completed once with success or an exception. Continuations run on
	/// the thread that completes it (the main thread: network results are posted there first).
	/// </summary>
	[AsyncMethodBuilder(typeof(ETAsyncTaskMethodBuilder))]
	public class ETTask : ICriticalNotifyCompletion
	{
		/// <summary>
		/// A single shared instance completed at type initialisation, so awaiting it never
		/// registers a continuation and resumes straight away.
		/// </summary>
		public static ETTask CompletedTask { get; } = Completed();

		private bool completed;
		private ExceptionDispatchInfo exception;
		/// <summary>
		/// A multicast delegate: every pending await appends to it, and it is null again once
		/// fired.
		/// </summary>
		private Action continuation;

		private static ETTask Completed()
		{
			ETTask task = new ETTask();
			task.SetResult();
			return task;
		}

		public bool IsCompleted => this.completed;

		public ETTask GetAwaiter()
		{
			return this;
		}

		public void GetResult()
		{
			// Rethrows with the original stack trace kept; every call on a faulted task throws
			// again, and a successful task returns with no effect.
			this.exception?.Throw();
		}

		public void OnCompleted(Action action)
		{
			this.UnsafeOnCompleted(action);
		}

		public void UnsafeOnCompleted(Action action)
		{
			// Already done: the continuation runs synchronously on the caller's stack instead of
			// being stored.
			if (this.completed)
			{
				action();
				return;
			}
			// Delegates combine, so several awaiters of one task are all resumed, in the order
			// they registered.
			this.continuation += action;
		}

		internal bool TrySetResult()
		{
			if (this.completed)
			{
				return false;
			}
			// Completed is set before Fire, so continuations that query or await this task see it
			// finished, and a second completion returns false.
			this.completed = true;
			this.Fire();
			return true;
		}

		internal void SetResult()
		{
			if (!this.TrySetResult())
			{
				throw new InvalidOperationException("the task has already completed");
			}
		}

		internal bool TrySetException(Exception e)
		{
			if (this.completed)
			{
				return false;
			}
			// The exception is captured before completed is set, so a continuation that calls
			// GetResult finds it.
			this.exception = ExceptionDispatchInfo.Capture(e);
			this.completed = true;
			this.Fire();
			return true;
		}

		private void Fire()
		{
			// The delegate is detached before it is invoked, so each continuation runs once and
			// the task drops its closures.
			Action action = this.continuation;
			this.continuation = null;
			action?.Invoke();
		}

		/// <summary>Lets the task run on without an awaiter; its exception, if any, is logged.</summary>
		public void Coroutine()
		{
			// If the task already finished, the check runs immediately; calling Coroutine twice
			// logs a failure twice.
			this.UnsafeOnCompleted(() =>
			{
				if (this.exception != null)
				{
					Log.Error(this.exception.SourceException);
				}
			});
		}
	}

	[AsyncMethodBuilder(typeof(ETAsyncTaskMethodBuilder<>))]
	public class ETTask<T> : ICriticalNotifyCompletion
	{
		private bool completed;
		private T value;
		private ExceptionDispatchInfo exception;
		private Action continuation;

		public bool IsCompleted => this.completed;

		public ETTask<T> GetAwaiter()
		{
			return this;
		}

		public T GetResult()
		{
			this.exception?.Throw();
			// Reached only on success; value stays default(T) until TrySetResult stores it.
			return this.value;
		}

		public void OnCompleted(Action action)
		{
			this.UnsafeOnCompleted(action);
		}

		public void UnsafeOnCompleted(Action action)
		{
			if (this.completed)
			{
				action();
				return;
			}
			this.continuation += action;
		}

		internal bool TrySetResult(T result)
		{
			if (this.completed)
			{
				return false;
			}
			// The value is stored before completed flips, so resumed awaiters read it through
			// GetResult.
			this.value = result;
			this.completed = true;
			this.Fire();
			return true;
		}

		internal void SetResult(T result)
		{
			if (!this.TrySetResult(result))
			{
				throw new InvalidOperationException("the task has already completed");
			}
		}

		internal bool TrySetException(Exception e)
		{
			if (this.completed)
			{
				return false;
			}
			this.exception = ExceptionDispatchInfo.Capture(e);
			this.completed = true;
			this.Fire();
			return true;
		}

		private void Fire()
		{
			Action action = this.continuation;
			this.continuation = null;
			action?.Invoke();
		}

		public void Coroutine()
		{
			this.UnsafeOnCompleted(() =>
			{
				if (this.exception != null)
				{
					Log.Error(this.exception.SourceException);
				}
			});
		}
	}

	/// <summary>The result type of fire-and-forget async methods; their exceptions are logged.</summary>
	[AsyncMethodBuilder(typeof(AsyncETVoidMethodBuilder))]
	public struct ETVoid
	{
		/// <summary>
		/// Does nothing: the method already ran when called, and its exceptions go to
		/// AsyncETVoidMethodBuilder.SetException.
		/// </summary>
		public void Coroutine()
		{
		}
	}
}
