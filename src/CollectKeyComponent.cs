using System;
using System.Threading;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class CollectKeyComponentAwakeSystem : AwakeSystem<CollectKeyComponent, FUICollectKey>
	{
		public override void Awake(CollectKeyComponent self, FUICollectKey fuiCollectKey)
		{
			self.Awake(fuiCollectKey);
		}
	}

	/// <summary>
	/// The key collecting page of the weal window: the keys collected, one award item per
	/// CollectKeysConfig row, and the time left, counted down once a second while the page is open.
	/// </summary>
	public class CollectKeyComponent : Component
	{
		private FUICollectKey fuiCollectKey;
		private CancellationTokenSource cancellationTokenSource;

		public void Awake(FUICollectKey collectKey)
		{
			fuiCollectKey = collectKey;
			fuiCollectKey.Btn_Help.onClick.Add(() => Game.Scene.GetComponent<FUICollectkey_HelpComponent>()?.Show());
		}

		/// <summary>Asks the server for the event (the answer calls SetData) when isRequest is true.</summary>
		public void Init(bool isRequest)
		{
			SetData(true);
			if (isRequest)
			{
				ActivityHelper.RequestCollectKeyInfoAsync().Coroutine();
			}
		}

		public void SetData(bool isShow)
		{
			CollectKeyInfo info = ActivityInfoComponent.Instance.CollectKeyInfo;
			fuiCollectKey.Num.text = info.TotalKeyCount.ToString();
			fuiCollectKey.AwardList.numItems = info.States.Count;
			fuiCollectKey.self.visible = isShow;
			Stop();
			cancellationTokenSource = new CancellationTokenSource();
			CountDown(info.EndTime, cancellationTokenSource.Token).Coroutine();
		}

		private async ETVoid CountDown(long endTime, CancellationToken token)
		{
			while (!token.IsCancellationRequested)
			{
				HeartBeatComponent heartBeat = Game.Scene.GetComponent<HeartBeatComponent>();
				long now = heartBeat?.GetSeverUtcTicks() ?? DateTime.UtcNow.Ticks;
				TimeSpan left = new TimeSpan(Math.Max(0, endTime - now));
				fuiCollectKey.remain.text = $"{(int) left.TotalDays}d {left.Hours:D2}:{left.Minutes:D2}:{left.Seconds:D2}";
				if (left.Ticks == 0)
				{
					return;
				}
				await TimerComponent.Instance.WaitAsync(1000, token);
			}
		}

		public void Stop()
		{
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			Stop();
		}
	}
}
