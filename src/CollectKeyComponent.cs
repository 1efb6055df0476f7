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
	/// The key-collecting page: one row an award of CollectKeysConfig with its state and its get
	/// button, the keys held, and the time left until the event ends.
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
			item.Btn_Get.onClick.Set(() => GetAwardAsync(index).Coroutine());
		}

		/// <summary>
		/// Takes an award whose keys are held (C2MH_CollectKeys_Get): the gold comes as the server's
		/// reward push; the row then shows taken.
		/// </summary>
		private async ETVoid GetAwardAsync(int index)
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			MH2C_CollectKeys_Get response = (MH2C_CollectKeys_Get) await SessionComponent.Instance.Session.Call(new C2MH_CollectKeys_Get { Index = index });
			if (response.Error != 0 || IsDisposed)
			{
				return;
			}
			if (response.State != 0)
			{
				FUITipComponent.Instance.ShowView(TreasureLanguageId.FailCondition);
				return;
			}
			ActivityInfoComponent.Instance.CollectKeyInfo.HaveGetIndex.Add(index);
			ActivityInfoComponent.Instance.CalcCollectKeyInfo();
			SetData(true);
			Game.EventSystem.Run("DropKey", ActivityInfoComponent.Instance.IsCollecyKeyRedDot());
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
