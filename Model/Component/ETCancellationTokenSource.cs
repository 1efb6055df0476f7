/*
 * The two awake systems create the token source, and the second also starts CancelAfter. That
 * waits on TimerComponent and then cancels and disposes the component. Cancel and Dispose both
 * cancel the source, so waits registered on its token are dropped either way.
 */
using System.Threading;

namespace ETModel
{
	[ObjectSystem]
	public class ETCancellationTokenSourceAwakeSystem : AwakeSystem<ETCancellationTokenSource>
	{
		public override void Awake(ETCancellationTokenSource self)
		{
			self.CancellationTokenSource = new CancellationTokenSource();
		}
	}

	[ObjectSystem]
	public class ETCancellationTokenSourceAwake2System : AwakeSystem<ETCancellationTokenSource, long>
	{
		public override void Awake(ETCancellationTokenSource self, long afterTimeCancel)
		{
			self.CancellationTokenSource = new CancellationTokenSource();
			// Not awaited: Awake returns at once while the wait runs on the frame timer.
			self.CancelAfter(afterTimeCancel).Coroutine();
		}
	}

	/// <summary>A pooled CancellationTokenSource that can cancel itself after a time on the frame timer.</summary>
	public class ETCancellationTokenSource : Component
	{
		public CancellationTokenSource CancellationTokenSource;

		public CancellationToken Token => this.CancellationTokenSource.Token;

		public void Cancel()
		{
			this.CancellationTokenSource?.Cancel();
			// Cancel also disposes, which zeroes InstanceId, so a pending CancelAfter skips its
			// own cancel later.
			this.Dispose();
		}

		public async ETVoid CancelAfter(long afterTimeCancel)
		{
			// If the component is disposed (id 0) or handed out again with a new id during the
			// wait, the ids differ and nothing is cancelled.
			long instanceId = this.InstanceId;
			await TimerComponent.Instance.WaitAsync(afterTimeCancel);
			if (this.InstanceId == instanceId)
			{
				this.Cancel();
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Base disposal runs first, so InstanceId is already 0 when token callbacks run.
			base.Dispose();
			// Cancelling before disposal runs every callback registered on the token, such as
			// TimerComponent removing its waits.
			this.CancellationTokenSource?.Cancel();
			this.CancellationTokenSource?.Dispose();
			this.CancellationTokenSource = null;
		}
	}
}
