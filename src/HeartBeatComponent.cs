using System;
using System.Threading;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class HeartBeatComponentAwakeSystem : AwakeSystem<HeartBeatComponent>
	{
		public override void Awake(HeartBeatComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// Added when a gate login completes (LoginSdkComponent.OnGameLoginCompleted) and removed on logout or
	/// a lost connection. It sends C2G_HeartBeat on the gate session at once and then every
	/// IntervalMs, and keeps the server clock from each answer: the server time is taken as read at the
	/// middle of the round trip.
	/// </summary>
	public class HeartBeatComponent : Component
	{
		public const long IntervalMs = 10 * 1000;

		private CancellationTokenSource cancellationTokenSource;

		/// <summary>Server UTC ticks minus local UTC ticks; 0 until the first answer.</summary>
		private long offsetTicks;

		public void Awake()
		{
			this.offsetTicks = 0;
			this.cancellationTokenSource = new CancellationTokenSource();
			this.BeatAsync(this.cancellationTokenSource.Token).Coroutine();
		}

		private async ETVoid BeatAsync(CancellationToken token)
		{
			while (!token.IsCancellationRequested)
			{
				Session session = SessionComponent.Instance?.Session;
				if (session == null || session.IsDisposed)
				{
					return;
				}
				long clientTime = DateTime.UtcNow.Ticks;
				G2C_HeartBeat response;
				try
				{
					response = (G2C_HeartBeat) await session.Call(new C2G_HeartBeat { ClientTime = clientTime }, false);
				}
				catch (Exception e)
				{
					// A session disposed while waiting ends the call; the session's own error callback
					// decides what follows.
					Log.Debug($"heartbeat: {e.Message}");
					return;
				}
				if (token.IsCancellationRequested)
				{
					return;
				}
				if (response.Error == ErrorCode.ERR_Success)
				{
					long now = DateTime.UtcNow.Ticks;
					this.offsetTicks = response.ServerTime - (clientTime + now) / 2;
				}
				await ETModel.TimerComponent.Instance.WaitAsync(IntervalMs, token);
			}
		}

		/// <summary>The server's present UTC time in ticks (DateTime.Ticks).</summary>
		public long GetSeverUtcTicks()
		{
			return DateTime.UtcNow.Ticks + this.offsetTicks;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.cancellationTokenSource?.Cancel();
			this.cancellationTokenSource = null;
		}
	}
}
