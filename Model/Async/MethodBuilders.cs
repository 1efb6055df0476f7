/*
 * Builders the compiler uses for methods returning ETTask, ETTask<T> or ETVoid. Start runs the
 * state machine synchronously up to its first pending await. Each pending await goes through the
 * builder's StateMachineRunner, which hands the boxed MoveNext to the awaiter as its continuation.
 * When the method body ends, SetResult or SetException completes the builder's Task, or logs the
 * exception for ETVoid.
 */
using System;
using System.Runtime.CompilerServices;

namespace ETModel
{
	/// <summary>
	/// Boxes the async state machine once, at its first await that does not complete at once, and
	/// resumes that box on every later await. Each builder below forwards to one.
	/// </summary>
	public sealed class StateMachineRunner
	{
		/// <summary>
		/// Created at the first pending await and reused afterwards, so every resume steps the same
		/// boxed state machine and its locals persist.
		/// </summary>
		private Action moveNext;

		public void Await<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
		{
			if (this.moveNext == null)
			{
				// Assigning a struct state machine to the interface boxes a copy. The builders are
				// classes, so that copy shares this runner and the Task already handed to the
				// caller.
				IAsyncStateMachine box = stateMachine;
				this.moveNext = box.MoveNext;
			}
			// For an ETTask awaiter that is already complete, this resumes the state machine
			// synchronously.
			awaiter.OnCompleted(this.moveNext);
		}
	}

	public sealed class ETAsyncTaskMethodBuilder
	{
		private readonly StateMachineRunner runner = new StateMachineRunner();

		public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
		{
			this.runner.Await(ref awaiter, ref stateMachine);
		}

		public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
		{
			this.runner.Await(ref awaiter, ref stateMachine);
		}

		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
		{
			// Runs on the caller's thread until the first await that cannot finish at once, or to
			// the end of the method.
			stateMachine.MoveNext();
		}

		/// <summary>
		/// Left empty because the runner boxes the state machine itself.
		/// </summary>
		public void SetStateMachine(IAsyncStateMachine stateMachine)
		{
		}

		public static ETAsyncTaskMethodBuilder Create()
		{
			return new ETAsyncTaskMethodBuilder();
		}

		/// <summary>
		/// Read by the caller after Start returns; it may already be complete if the method never
		/// awaited anything pending.
		/// </summary>
		public ETTask Task { get; } = new ETTask();

		public void SetResult()
		{
			this.Task.SetResult();
		}

		public void SetException(Exception exception)
		{
			// The Try form means an exception reported after completion is dropped rather than
			// thrown out of the state machine.
			this.Task.TrySetException(exception);
		}
	}

	public sealed class ETAsyncTaskMethodBuilder<T>
	{
		private readonly StateMachineRunner runner = new StateMachineRunner();

		public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
		{
			this.runner.Await(ref awaiter, ref stateMachine);
		}

		public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
		{
			this.runner.Await(ref awaiter, ref stateMachine);
		}

		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
		{
			stateMachine.MoveNext();
		}

		public void SetStateMachine(IAsyncStateMachine stateMachine)
		{
		}

		public static ETAsyncTaskMethodBuilder<T> Create()
		{
			return new ETAsyncTaskMethodBuilder<T>();
		}

		public ETTask<T> Task { get; } = new ETTask<T>();

		public void SetResult(T result)
		{
			this.Task.SetResult(result);
		}

		public void SetException(Exception exception)
		{
			// As in the non-generic builder, an exception after completion is ignored.
			this.Task.TrySetException(exception);
		}
	}

	public sealed class AsyncETVoidMethodBuilder
	{
		private readonly StateMachineRunner runner = new StateMachineRunner();

		public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
		{
			this.runner.Await(ref awaiter, ref stateMachine);
		}

		public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
				where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
		{
			this.runner.Await(ref awaiter, ref stateMachine);
		}

		public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
		{
			stateMachine.MoveNext();
		}

		public void SetStateMachine(IAsyncStateMachine stateMachine)
		{
		}

		public static AsyncETVoidMethodBuilder Create()
		{
			return new AsyncETVoidMethodBuilder();
		}

		/// <summary>
		/// A default struct: callers get nothing to await.
		/// </summary>
		public ETVoid Task => default;

		public void SetResult()
		{
		}

		public void SetException(Exception exception)
		{
			// With no awaiter to observe it, an exception from an ETVoid method is only logged.
			Log.Error(exception);
		}
	}
}
