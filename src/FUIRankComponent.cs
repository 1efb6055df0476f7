/*
 * Drives the ranking window: coin, total-win, weekly and monthly per-game win tabs, each showing a
 * list of ranked players plus the viewer's own row. Tab clicks and Show/JumpShow call a Request
 * method, which reuses a cached MH2C_Rank_Info while its LastResetTime is still ahead of the
 * server clock and otherwise starts a RankHelper call. RankHelper then calls back the matching
 * SetData_ method, which stores the reply in the cache, records CurrentRankType and refills the
 * virtual list through RefreshRankList. Weekly and monthly results are cached per game id, and the
 * selector child component chooses that id. Player state changes arrive through
 * RefreshRankList(M_Role_Base_Info), which patches the cached lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;

namespace ETHotfix
{
	public class FUIRankComponent : WindowComponent
	{
		/// <summary>
		/// FairyGUI view created in CreateView and registered with the scene's FUIComponent.
		/// </summary>
		private FUIRank fuiRank;
		//金币榜
		private MH2C_Rank_Info RichRankInfo;
		//游戏盈利榜
		private MH2C_Rank_Info TotalWinRankInfo;
		//游戏中奖 周榜
		private Dictionary<int, MH2C_Rank_Info> WeekWinRankInfos;
		//游戏中奖 月度
		private Dictionary<int, MH2C_Rank_Info> MonthWinRankInfos;
		/// <summary>
		/// Set by each SetData_ method; it decides how rows render, what RankSelfComponent shows,
		/// and whether the selector's clicks act on the week or month game id.
		/// </summary>
		public EOpenRankType CurrentRankType;

		/// <summary>
		/// Rows currently bound to RankList; the virtual list renders from this by index, so
		/// numItems must match its Count.
		/// </summary>
		private List<M_RankItem> rankItems;

		public Rank_JpSelectComponent Rank_JpSelectComponent { get; set; }
		public RankSelfComponent RankSelfComponent { get; set; }

		public void Awake()
		{
			// The view must exist before the child components and handlers below are attached to
			// its parts.
			CreateView();

			rankItems = new List<M_RankItem>();

			// The selector gets this component so its clicks can read CurrentRankType and call the
			// Request methods.
			Rank_JpSelectComponent = fuiRank.AddComponent<Rank_JpSelectComponent, FUIRank_JpSelect, FUIRankComponent>(fuiRank.Rank_JpSelect, this);
			RankSelfComponent = fuiRank.AddComponent<RankSelfComponent, FUIRankSelf>(fuiRank.RankSelf);

			fuiRank.RickRankButton.self.onChanged.Add(OnClickRichRankButton);
			fuiRank.TotalWinButton.self.onChanged.Add(OnClickGameRankButton);
			fuiRank.WeekButton.self.onChanged.Add(OnClickWeekWinButton);
			fuiRank.MonthButton.self.onChanged.Add(OnClickMonthWinButton);
			fuiRank.Btn_FreeGold.self.onClick.Add(OnClickFreeGoldButton);

			// Both per-game caches are keyed by game id, with 0 used for the all-games request.
			WeekWinRankInfos = new Dictionary<int, MH2C_Rank_Info>();
			MonthWinRankInfos = new Dictionary<int, MH2C_Rank_Info>();

			// In a virtual list only the visible rows get GObjects, and RenderViewForRankList
			// fills them on demand.
			fuiRank.RankList.SetVirtual();
			fuiRank.RankList.itemRenderer = RenderViewForRankList;

			fuiRank.baseWindow.closeButton.onClick.Add(() =>
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				Hide();
			});

			fuiRank.Btn_FreeGold.GoldNum.text = LobbyHelper.FreeGoldCount.ToCommasNumber();
		}
		private void CreateView()
		{
			FUIComponent component = Game.Scene.GetComponent<FUIComponent>();

			fuiRank = FUIRank.CreateInstance();
			fuiRank.Name = "Rank";
			fuiRank.MakeFullScreenAndCenter();

			Window = fuiRank.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			
			component.Add(fuiRank, false);
		}

		public override void Show()
		{
			// Show always opens on page 0 with the coin ranking; the tip state is set after the
			// page change because SetDailyAwardTipState reads selectedIndex.
			fuiRank.rankTypeControl.selectedIndex = 0;
			RequestRichRank();
			SetDailyAwardTipState();

			base.Show();
		}

		/// <summary>
		/// Opens the monthly ranking already filtered to gameId: page 2, the month request for that
		/// game, and the selector jumped to the same game.
		/// </summary>
		public void JumpShow(int gameId)
		{
			fuiRank.rankTypeControl.selectedIndex = 2;
			RequestMonthWinRank(gameId);
			SetDailyAwardTipState();
			Rank_JpSelectComponent.JumpView(gameId);

			base.Show();
		}

		public void OnClickRichRankButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			SetDailyAwardTipState();
			RequestRichRank();
		}

		public void OnClickGameRankButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			SetDailyAwardTipState();
			RequestTotalWinRank();
		}

		public void OnClickWeekWinButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The selector is reset to its all-games state first, matching the gameId 0 request
			// below.
			Rank_JpSelectComponent.OpenView(EOpenRankType.WeekWinRank);
			SetDailyAwardTipState();
			RequestWeekWinRank(0);
		}

		public void OnClickMonthWinButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Rank_JpSelectComponent.OpenView(EOpenRankType.MonthWinRank);
			SetDailyAwardTipState();
			RequestMonthWinRank(0);
		}

		public void ClearCache()
		{
			RichRankInfo = new MH2C_Rank_Info();
			TotalWinRankInfo = new MH2C_Rank_Info();
			WeekWinRankInfos.Clear();

			rankItems.Clear();
		}

		//金币榜
		private void RequestRichRank()
		{
			// Cache hit only while LastResetTime is later than the server's current UTC ticks;
			// e.g. a reset time 10 ticks ahead is reused, while one equal to now sends a new
			// request whose reply comes back through SetData_RichRank.
			if (RichRankInfo != null && RichRankInfo.LastResetTime > Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks())
			{
				SetData_RichRank(RichRankInfo);
				return;
			}

			RankHelper.RequestRankRichAsync().Coroutine();
		}

		/// <summary>
		/// Serves both the cache path and the RankHelper callback; stores info as the new cache
		/// entry.
		/// </summary>
		public void SetData_RichRank(MH2C_Rank_Info info)
		{
			RichRankInfo = info;
			CurrentRankType = EOpenRankType.RichRank;

			RefreshRankList(RichRankInfo.Items.ToList());
			RankSelfComponent.SetData(RichRankInfo, CurrentRankType);
		}

		//游戏盈利
		private void RequestTotalWinRank()
		{
			if (TotalWinRankInfo != null && TotalWinRankInfo.LastResetTime > Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks())
			{
				SetData_TotalWinRank(TotalWinRankInfo);
				return;
			}

			RankHelper.RequestRankTotalWinAsync().Coroutine();
		}

		//游戏周中奖
		public void RequestWeekWinRank(int gameId)
		{
			MH2C_Rank_Info maxWinWeekRankInfo;

			// TryGetValue fails for a game not yet fetched, so the first visit to each game id
			// always goes to the server.
			if (WeekWinRankInfos.TryGetValue(gameId, out maxWinWeekRankInfo) && maxWinWeekRankInfo.LastResetTime > Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks())
			{
				SetData_WeekWinRank(maxWinWeekRankInfo, gameId);
				return;
			}

			RankHelper.RequestWeekRankWinAsync(gameId).Coroutine();
		}

		//游戏月中奖
		public void RequestMonthWinRank(int gameId)
		{
			MH2C_Rank_Info maxWinMonthRankInfo;

			if (MonthWinRankInfos.TryGetValue(gameId, out maxWinMonthRankInfo) && maxWinMonthRankInfo.LastResetTime > Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks())
			{
				SetData_MonthWinRank(maxWinMonthRankInfo, gameId);
				return;
			}

			RankHelper.RequestMonthRankWinAsync(gameId).Coroutine();
		}

		//游戏周中奖
		public void SetData_WeekWinRank(MH2C_Rank_Info info, int gameId)
		{
			WeekWinRankInfos[gameId] = info;
			CurrentRankType = EOpenRankType.WeekWinRank;

			RefreshRankList(info.Items.ToList());

			RankSelfComponent.SetData(info, CurrentRankType);
		}

		//游戏月中奖
		public void SetData_MonthWinRank(MH2C_Rank_Info info, int gameId)
		{
			MonthWinRankInfos[gameId] = info;
			CurrentRankType = EOpenRankType.MonthWinRank;

			RefreshRankList(info.Items.ToList());

			RankSelfComponent.SetData(info, CurrentRankType);
		}

		//游戏盈利
		public void SetData_TotalWinRank(MH2C_Rank_Info info)
		{
			TotalWinRankInfo = info;
			CurrentRankType = EOpenRankType.TotalWinRank;

			RefreshRankList(TotalWinRankInfo.Items.ToList());

			RankSelfComponent.SetData(TotalWinRankInfo, CurrentRankType);
		}

		/// <summary>
		/// Setting numItems makes the virtual list re-render from the new rows; ScrollTop returns
		/// to the first rank so the previous tab's scroll position is not kept.
		/// </summary>
		public void RefreshRankList(List<M_RankItem> items)
		{
			rankItems = items;

			fuiRank.RankList.numItems = rankItems.Count;
			fuiRank.RankList.scrollPane.ScrollTop();
		}

		private void RenderViewForRankList(int index, GObject obj)
		{
			// Row helpers are pooled per GObject, so a recycled object is rebound with the new row
			// data, its index and the current rank type.
			FUIItem_RankComponent.GetFromPool(obj, this).SetData(rankItems[index], index, CurrentRankType, fuiRank.RankList);
		}

		//设置日常排行奖励红点状态以及按钮显示状态
		public void SetDailyAwardTipState()
		{
			// The free-gold button shows only when a rank reward is pending and page 0 is active,
			// while the coin tab's red dot follows the pending state alone; a null tip list counts
			// as nothing pending.
			if (DailyAwardTipHelper.DailyAwardTip_List != null && DailyAwardTipHelper.DailyAwardTip_List.Contains((int)EDailyAward_Type.Rank))
			{
				if (fuiRank.rankTypeControl.selectedIndex == 0)
				{
					fuiRank.Btn_FreeGold.Visible = true;
				}
				else
				{
					fuiRank.Btn_FreeGold.Visible = false;
				}

				fuiRank.RickRankButton.RedDotControl.selectedIndex = 1;
			}
			else
			{
				fuiRank.Btn_FreeGold.Visible = false;
				fuiRank.RickRankButton.RedDotControl.selectedIndex = 0;
			}
		}

		//刷新排行榜玩家状态
		public void RefreshRankList(M_Role_Base_Info info)
		{
			// Set only when some cached entry's PlayerState actually changed; unchanged state
			// skips the redraw.
			bool isNeedRefresh = false;

			if (RichRankInfo != null)
			{
				// In the coin and total-win lists the search stops at the first entry with the
				// player's id.
				for (int i = 0; i < RichRankInfo.Items.Count; i++)
				{
					if (RichRankInfo.Items[i].Player.Id == info.Id)
					{
						if (RichRankInfo.Items[i].Player.PlayerState == info.PlayerState)
						{
							break;
						}
						else
						{
							isNeedRefresh = true;
							RichRankInfo.Items[i].Player.PlayerState = info.PlayerState;
							break;
						}
					}
				}
			}

			if (TotalWinRankInfo != null)
			{
				for (int i = 0; i < TotalWinRankInfo.Items.Count; i++)
				{
					if (TotalWinRankInfo.Items[i].Player.Id == info.Id)
					{
						if (TotalWinRankInfo.Items[i].Player.PlayerState == info.PlayerState)
						{
							break;
						}
						else
						{
							isNeedRefresh = true;
							TotalWinRankInfo.Items[i].Player.PlayerState = info.PlayerState;
							break;
						}
					}
				}
			}

			List<MH2C_Rank_Info> rankInfoList1 = new List<MH2C_Rank_Info>();
			foreach (MH2C_Rank_Info item in WeekWinRankInfos.Values)
			{
				rankInfoList1.Add(item);
			}
			// Weekly and monthly lists are scanned in full, so every entry for the player in every
			// cached game is updated.
			for (int i = 0; i < rankInfoList1.Count; i++)
			{
				for (int j = 0; j < rankInfoList1[i].Items.Count; j++)
				{
					if (rankInfoList1[i].Items[j].Player.Id == info.Id && rankInfoList1[i].Items[j].Player.PlayerState != info.PlayerState)
					{
						isNeedRefresh = true;
						rankInfoList1[i].Items[j].Player.PlayerState = info.PlayerState;
					}
				}
			}

			List<MH2C_Rank_Info> rankInfoList2 = new List<MH2C_Rank_Info>();
			foreach (MH2C_Rank_Info item in MonthWinRankInfos.Values)
			{
				rankInfoList2.Add(item);
			}
			for (int i = 0; i < rankInfoList2.Count; i++)
			{
				for (int j = 0; j < rankInfoList2[i].Items.Count; j++)
				{
					if (rankInfoList2[i].Items[j].Player.Id == info.Id && rankInfoList2[i].Items[j].Player.PlayerState != info.PlayerState)
					{
						isNeedRefresh = true;
						rankInfoList2[i].Items[j].Player.PlayerState = info.PlayerState;
					}
				}
			}

			// Redraws only if the player is among the rows currently shown, something changed and
			// the window is open; otherwise the patched caches are used the next time a list is
			// displayed.
			for (int i = 0; i < rankItems.Count; i++)
			{
				if (rankItems[i].Player.Id == info.Id)
				{
					if (isNeedRefresh && Window.IsShowing)
					{
						fuiRank.RankList.RefreshVirtualList();
					}
					break;
				}
			}
		}
		private void OnClickFreeGoldButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

            // Sends the rank daily-award claim asynchronously; the button state is not changed
            // here.
            DailyAwardTipHelper.RequestGetAwardAsync(EDailyAward_Type.Rank).Coroutine();
		}
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			// Releases the pooled row helpers before the base teardown.
			ItemPoolComponent<FUIItem_RankComponent>.DisposePool();

			base.Dispose();
		}
	}
}
