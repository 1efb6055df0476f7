/*
 * Tests drive the hotfix startup through Player and check what it leaves behind: scene components,
 * a timer that advances only as frames run, event dispatch into the hotfix handler, the mutex
 * lock's expiry, and values and exceptions flowing through ETTask. Every test calls Player.Start
 * first except the ETTask one, which needs no scene.
 */
using System;
using System.IO;
using ETHotfix;
using ETModel;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartAddsTheHotfixSingletonsAndTheirSystemsRun()
		{
			Player.Start();

			Assert.NotNull(ETHotfix.Game.Scene.GetComponent<OpcodeTypeComponent>());
			Assert.Same(ETHotfix.Game.Scene.GetComponent<ETHotfix.TimerComponent>(), ETHotfix.TimerComponent.Instance);
			// The hotfix timer waits on the model timer, which its Update system drives frame by frame.
			ETTask wait = ETHotfix.TimerComponent.Instance.WaitAsync(100);
			// One frame is not enough for a 100 wait, so the task must still be pending here;
			// RunUntil then keeps running frames until it completes.
			Player.Frames(1);
			Assert.False(wait.IsCompleted);
			Player.RunUntil(() => wait.IsCompleted);
		}

		[Fact]
		public void AnEventRunsItsHandlerInTheHotfixAssembly()
		{
			Player.Start();
			// Console output is captured and restored in finally, so a failed assert cannot leave
			// later tests writing into this StringWriter.
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				ETHotfix.Game.EventSystem.Run("RefreshGiftBag");
				// Empty output means nothing was logged for the call with no argument.
				Assert.Equal("", output.ToString());
				// The handler takes no argument: a call with one reaches it and is logged as refused.
				ETHotfix.Game.EventSystem.Run("RefreshGiftBag", 1);
				Assert.Contains("NotSupportedException", output.ToString());
			}
			finally
			{
				Console.SetOut(console);
			}
		}

		[Fact]
		public void AMutexLockHoldsItsNameUntilLeaveOrItsTimeout()
		{
			Player.Start();
			MutexLockComponent locks = ETHotfix.Game.Scene.GetComponent<MutexLockComponent>();

			Assert.True(locks.Enter("a", 100));
			Assert.False(locks.Enter("a", 100));
			locks.Leave("a");
			Assert.True(locks.Enter("a", 100));
			// Polls Enter for up to 2000 until it succeeds, which it can only do after the held
			// name's 100 timeout has passed.
			Player.RunUntil(() => locks.Enter("a", 100), 2000);
		}

		[Fact]
		public void AnAsyncMethodsExceptionReachesItsAwaiter()
		{
			ETTaskCompletionSource<int> tcs = new ETTaskCompletionSource<int>();
			ETTask<int> doubled = Twice(tcs.Task);
			Assert.False(doubled.IsCompleted);
			tcs.SetResult(21);
			Assert.Equal(42, doubled.GetResult());

			ETTaskCompletionSource<int> failing = new ETTaskCompletionSource<int>();
			ETTask<int> failed = Twice(failing.Task);
			failing.SetException(new InvalidOperationException("no"));
			// GetResult rethrows the exception set on the awaited source instead of returning a
			// value.
			Assert.Throws<InvalidOperationException>(() => failed.GetResult());
		}

		private static async ETTask<int> Twice(ETTask<int> value)
		{
			return await value * 2;
		}
	}
}
