using System;
using System.Threading;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class CollectKeyComponentAwakeSystem : AwakeSystem<CollectKeyComponent, FUICollectKey>
	{
		public override void Awake(CollectKeyComponent self, FUICollectKey a)
		{
			self.Awake(a);
		}
	}

	/// <summary>
	/// The key-collecting page: one row an award of CollectKeysConfig with its state, the keys
	/// held, and the time left until the event ends.
	/// </summary>
	public class CollectKeyComponent : Component
	{
		private FUICollectKey collectKey;

		private CollectKeysConfig[] rows;

		private CancellationTokenSource cancellationTokenSource;

		public void Awake(FUICollectKey fuiCollectKey)
		{
			collectKey = fuiCollectKey;
			collectKey.AwardList.itemRenderer = RenderAwardItem;
			collectKey.Btn_Help.onClick.Add(() => Game.Scene.GetComponent<FUICollectkey_HelpComponent>()?.Show());
		}

		/// <summary>
		/// Asks the server for the event's state; the answer fills the page through SetData.
		/// </summary>
		public void Init(bool isShow)
		{
			SetData(isShow);
			ActivityHelper.RequestCollectKeyInfoAsync().Coroutine();
		}

		public void SetData(bool isShow)
		{
			CollectKeyInfo info = ActivityInfoComponent.Instance.CollectKeyInfo;
			rows = ActivityInfoComponent.GetCollectKeysConfigs();
			collectKey.Num.text = info.TotalKeyCount.ToString();
			collectKey.Time.text = info.EndTime > 0? new DateTime(info.EndTime).ToString("yyyy-MM-dd HH:mm") : string.Empty;
			collectKey.AwardList.numItems = rows.Length;
			Stop();
			if (isShow)
			{
				cancellationTokenSource = new CancellationTokenSource();
				CountDown(info.EndTime, cancellationTokenSource.Token).Coroutine();
			}
		}

		private void RenderAwardItem(int index, GObject go)
		{
			FUIItem_CollectKey item = FUIItem_CollectKey.GetFromPool(go);
			CollectKeyInfo info = ActivityInfoComponent.Instance.CollectKeyInfo;
			item.Award.Gold.text = GoldHelper.ToCommasNumber(rows[index].Gold);
			item.Condition.text = ActivityLanguageId.CollectKeyCondition(info.TotalKeyCount, (int) rows[index].Id);
			item.State.selectedIndex = index < info.States.Count? (int) info.States[index] : (int) ECollectKeyState.CantGet;
		}

		/// <summary>
		/// Shows the days, hours, minutes and seconds left once a second, until the end or Stop.
		/// </summary>
		private async ETVoid CountDown(long endTime, CancellationToken cancellationToken)
		{
			while (!cancellationToken.IsCancellationRequested)
			{
				HeartBeatComponent heartBeat = Game.Scene.GetComponent<HeartBeatComponent>();
				long now = heartBeat != null? heartBeat.GetSeverUtcTicks() : DateTime.UtcNow.Ticks;
				TimeSpan left = new DateTime(Math.Max(endTime, now)).Subtract(new DateTime(now));
				collectKey.remain.text = $"{left.Days}d {left.Hours:D2}:{left.Minutes:D2}:{left.Seconds:D2}";
				if (left.Ticks == 0)
				{
					return;
				}
				await TimerComponent.Instance.WaitAsync(1000, cancellationToken);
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
