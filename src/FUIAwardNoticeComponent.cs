/*
 * Shows big-win announcements one at a time in a banner. AddMsg queues an announcement, sorts the
 * queue by Jinbi with the largest first, trims it to 50 and calls StartMove. StartMove opens a
 * banner for the head of the queue, and StartHide waits six seconds and plays the close animation.
 * The close callback calls StartMove again, so the queue drains one banner at a time.
 */
using System;
using System.Collections.Generic;
using ETModel;
using System.Threading;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIAwardNoticeComponentAwakeSystem: AwakeSystem<FUIAwardNoticeComponent>
	{
		public override void Awake(FUIAwardNoticeComponent self)
		{
			self.Awake();
		}
	}
	public class FUIAwardNoticeComponent : Component
	{
		private FUIAwardNotice awardNotice;
		private List<TableAnnouncement> Msgs;
		/// <summary>
		/// True from the moment a banner opens until its close animation finishes; StartMove
		/// returns early while it is set, so new messages wait in the queue.
		/// </summary>
		private bool is_Showing;
		
		private CancellationTokenSource cancellationTokenSource=null;
		
		public void Awake()
		{
			this.CreateView();
			this.awardNotice.self.sortingOrder = 60;
			this.Msgs = new List<TableAnnouncement>();
			this.is_Showing = false;
			this.awardNotice.self.visible = false;
		}
		public void ClearCache()
		{
			Msgs.Clear();
		}
		
		public void AddMsg(TableAnnouncement message)
		{
			this.Msgs.Add(message);
			this.SortMsgs();
			this.DeleteOverMsgs();
			this.StartMove();
		}
		
		public void SortMsgs()
		{
			// Bubble sort, descending by Jinbi; equal amounts keep their order because only
			// strictly smaller items are swapped. For example, 100, 300, 200 becomes 300, 200,
			// 100.
			for (int i = 0; i < this.Msgs.Count - 1; i++)
			{
				for (int j = 0; j < this.Msgs.Count - 1 -i; j++)
				{
					if (this.Msgs[j].Jinbi < this.Msgs[j+1].Jinbi)
					{
						TableAnnouncement temp = this.Msgs[j];
						this.Msgs[j] = this.Msgs[j + 1];
						this.Msgs[j + 1] = temp;
					}
				}
			}
		}
		
		public void StartMove()
		{
			if (this.is_Showing)
			{
				return;
			}

			if (this.Msgs.Count==0)
			{
				this.is_Showing = false;
				return;
			}
			this.awardNotice.self.visible = true;

			this.is_Showing = true;
			this.SetData();
			this.awardNotice.open.Play(()=>
			{
				this.StartHide().Coroutine();
			});
		}
		
		public void SetData()
		{
			TableAnnouncement tableMessage = MessageHelper.Clone<TableAnnouncement>(this.Msgs[0]);

			// The sender's real icon, VIP and name show only when the announcement is the local
			// player's own or the sender's state is Normal; otherwise anonymous placeholders are
			// used.
			if (tableMessage.AccountId == UserInfoComponent.Instance.UserInfo.NPlayerId ||
			    tableMessage.PlayerState == (int) EPlayerState.Normal)
			{
				this.SetIcon(tableMessage.AccountId, tableMessage.Icon);
				
				this.awardNotice.icon.VIPState.selectedIndex = (tableMessage.Vip > 0) ? 0 : 1;
			
				this.awardNotice.icon.VIP.VipLv_Text.text = tableMessage.Vip.ToString();
				this.awardNotice.icon.iconKuang.url = PlayerHelper.GetIconKuang(EPlayerType.Common, tableMessage.HeadFrame);
				this.awardNotice.playerName.text = tableMessage.Name;
			}
			else
			{
				this.awardNotice.icon.VIPState.selectedIndex = 1;
				this.awardNotice.icon.playerIcon.playerIcon.url = PlayerHelper.GetAnonymIcon();
				this.awardNotice.icon.iconKuang.url = PlayerHelper.GetAnonymIconKuang();
				this.awardNotice.playerName.text = TipLanguageId.Text_Anonoym;
			}
			
			
			// Turns the map id into a game id. Game is replaced by Room in the enum name, which is
			// parsed back as an EServerMapId, and the integer divide then times 10 drops the last
			// digit, so 1023 becomes 1020. The result names the game icon in the package.
			EServerGameId eServerGameId = (EServerGameId) ((int) Enum.Parse(typeof (EServerMapId), ((EServerMapId) tableMessage.Type).ToString().Replace("Game", "Room")) / 10 * 10);
			
			this.Msgs.RemoveAt(0);

			// Any WanFaId other than 1000 uses the first layout with the game icon; 1000 uses the
			// second layout, which shows only the amount.
			if (tableMessage.WanFaId != 1000)
			{
				this.awardNotice.TypeControl.selectedIndex = 0;
				this.awardNotice.goldText.text = GoldHelper.ToCommasNumber(tableMessage.Jinbi);
				this.awardNotice.gameIcon.url = $"ui://Common_NoCompression/{eServerGameId}";
			}
			else
			{
				this.awardNotice.TypeControl.selectedIndex = 1;
				this.awardNotice.goldText.text = GoldHelper.ToCommasNumber(tableMessage.Jinbi);
			}
		}

		private void SetIcon(long playerId,string icon)
		{
			// An icon string equal to the player id, such as "12345" for player 12345, means a
			// custom photo loaded through PhotoManagerComponent; any other string names a built-in
			// icon.
			if (icon.Equals(playerId.ToString()))
			{
				PhotoManagerComponent.Instance.GetPhoto(playerId,awardNotice.icon.playerIcon.playerIcon);
				return;
			}
			else
			{
				this.awardNotice.icon.playerIcon.playerIcon.url = PlayerHelper.GetIcon(icon);
			}
		}

		public async ETVoid StartHide()
		{
			// Any earlier wait is cancelled before a new token is made, and Dispose cancels the
			// current one.
			this.cancellationTokenSource?.Cancel();
			cancellationTokenSource = new CancellationTokenSource();
			await TimerComponent.Instance.WaitAsync(6000,cancellationTokenSource.Token);
			this.awardNotice.close.Play(()=>
			{
				this.awardNotice.self.visible = false;
				this.is_Showing = false;
				this.StartMove();
			});
		}
		
		public void DeleteOverMsgs()
		{
			// Runs after sorting, so the 50 largest amounts are kept and the smaller ones are
			// dropped.
			if (this.Msgs.Count>50)
			{
				this.Msgs.RemoveRange(50,this.Msgs.Count-50);
			}

		}
		
		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			this.awardNotice = FUIAwardNotice.CreateInstance();
			this.awardNotice.Name = "AwardNotice";
			this.awardNotice.MakeFullScreen(); // 满屏
			fuiComponent.Add(awardNotice,true);
		}

		private void RemoveView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiComponent.Remove("AwardNotice");
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			this.cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;
			
			base.Dispose();
			RemoveView();
			
			Msgs.Clear();
			Msgs = null;
		}
	}
}
