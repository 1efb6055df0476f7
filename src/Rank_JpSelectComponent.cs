/*
 * Game selector for the weekly and monthly win ranks. It holds the game ids from
 * RankGameListConfig and renders them in a virtual list. It also remembers a separate selected
 * game for week and month, and the owning FUIRankComponent's CurrentRankType decides which of the
 * two a click reads or changes. OpenView and JumpView fill the list on first use. Clicks on a
 * game, the all-games button or the single-game button call the owner's RequestWeekWinRank or
 * RequestMonthWinRank with a game id, 0 meaning all games.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class Rank_JpSelectComponentAwakeSystem : AwakeSystem<Rank_JpSelectComponent, FUIRank_JpSelect, FUIRankComponent>
	{
		public override void Awake(Rank_JpSelectComponent self, FUIRank_JpSelect a, FUIRankComponent rankComponent)
		{
			self.Awake(a, rankComponent);
		}
	}

	public class Rank_JpSelectComponent : Component
	{
		private FUIRank_JpSelect Main;
		private FUIRankComponent Main_Rank;
		/// <summary>
		/// Config rows in the same order as GameList, so an index into one matches the other.
		/// </summary>
		private IConfig[] GameListConfig;

		/// <summary>
		/// Kept per period, so switching between week and month restores each period's last chosen
		/// game.
		/// </summary>
		private int Week_SelectedGameId;
		private int Month_SelectedGameId;

		public List<int> GameList;

		public void Awake(FUIRank_JpSelect main, FUIRankComponent rankComponent)
		{
			Main = main;
			Main_Rank = rankComponent;

			Main.list.SetVirtual();
			Main.list.itemRenderer = RenderView;
			Main.list.onClickItem.Add(OnClickItem);
			Main.Btn_AllGame.onClick.Add(OnClickAllGameButtonChange);
			Main.Btn_SignleGame.self.onClick.Add(OnClickSingleGameButton);

			Main.Btn_Select.onClick.Add(() =>
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
			});
		}

		/// <summary>
		/// Needs at least one RankGameListConfig entry, since GameList[0] becomes the default for
		/// both periods.
		/// </summary>
		private void Init()
		{
			GameList = new List<int>();

			GameListConfig = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(RankGameListConfig));

			for (int i = 0; i < GameListConfig.Length; i++)
			{
				GameList.Add((int)GameListConfig[i].Id);
			}

			Month_SelectedGameId = GameList[0];
			Week_SelectedGameId = GameList[0];
		}

		public void JumpView(int gameId)
		{
			// An empty list means Init has not run yet; OpenView uses the same lazy setup.
			if (Main.list.numItems == 0)
			{
				Init();
				Main.list.numItems = GameListConfig.Length;
			}

			// Switches to the single-game state to match the month request JumpShow makes; gameId
			// is looked up in GameList for scroll, selection and name.
			Main.Btn_AllGame.selected = false;
			Main.ButtonState.selectedIndex = 1;

			Month_SelectedGameId = gameId;
			Main.list.ScrollToView(GameList.IndexOf(Month_SelectedGameId));
			Main.list.selectedIndex = GameList.IndexOf(Month_SelectedGameId);
			Main.Btn_SignleGame.NameText.text = GetGameNameByGameId(Month_SelectedGameId);
		}
		public void OpenView(EOpenRankType rankType)
		{
			if (Main.list.numItems == 0)
			{
				Init();
				Main.list.numItems = GameListConfig.Length;
			}

			// Opening a tab starts on all games, matching the owner's gameId 0 request, while the
			// list still highlights the period's remembered game.
			Main.Btn_AllGame.selected = true;
			Main.ButtonState.selectedIndex = 0;
			Main.SelectState.selectedIndex = 0;

			switch (rankType)
			{
				case EOpenRankType.WeekWinRank:
				Main.list.ScrollToView(GameList.IndexOf(Week_SelectedGameId));
				Main.list.selectedIndex = GameList.IndexOf(Week_SelectedGameId);
				Main.Btn_SignleGame.NameText.text = GetGameNameByGameId(Week_SelectedGameId);
				break;
				case EOpenRankType.MonthWinRank:
				// Any other rank type is treated as monthly.
				default:
				Main.list.ScrollToView(GameList.IndexOf(Month_SelectedGameId));
				Main.list.selectedIndex = GameList.IndexOf(Month_SelectedGameId);
				Main.Btn_SignleGame.NameText.text = GetGameNameByGameId(Month_SelectedGameId);
				break;
			}
		}

		public void RenderView(int index, GObject obj)
		{
			FUIItem_JpRankComponent.GetFromPool(obj, this).SetData(GameListConfig[index]);
		}

		public void OnClickItem(EventContext context)
		{
			// Each list item's GButton name holds its game id as digits.
			int id = Convert.ToInt32((context.data as GButton).name);

			switch (Main_Rank.CurrentRankType)
			{
				case EOpenRankType.WeekWinRank:
				// Clicking the already selected game sends no request; only the SelectState reset
				// below runs.
				if (Week_SelectedGameId != id)
				{
					MusicSoundComponent.Instance.PlayButtonClickSound();
					(context.data as GObject).DispatchEvent("onChanged");
					Week_SelectedGameId = id;
					Main.Btn_AllGame.selected = false;
					Main.ButtonState.selectedIndex = 1;
					Main.Btn_SignleGame.NameText.text = GetGameNameByGameId(id);
					Main_Rank.RequestWeekWinRank(Week_SelectedGameId);
				}
				break;
				case EOpenRankType.MonthWinRank:
				default:
				if (Month_SelectedGameId != id)
				{
					MusicSoundComponent.Instance.PlayButtonClickSound();
					(context.data as GObject).DispatchEvent("onChanged");
					Month_SelectedGameId = id;
					Main.Btn_AllGame.selected = false;
					Main.ButtonState.selectedIndex = 1;
					Main.Btn_SignleGame.NameText.text = GetGameNameByGameId(id);
					Main_Rank.RequestMonthWinRank(Month_SelectedGameId);
				}
				break;
			}
			// Runs for every click, including repeat ones.
			Main.SelectState.selectedIndex = 0;
		}

		private string GetGameNameByGameId(int gameId)
		{
			// gameId must be in GameList; the config at the same index supplies the language key
			// for the name.
			IConfig config = GameListConfig[GameList.IndexOf(gameId)];
			return LanguageComponent.Instance.GetString((config as RankGameListConfig).GameName);
		}

		private void OnClickAllGameButtonChange()
		{
			// Acts only when the click leaves the button selected, then requests gameId 0 for the
			// current period.
			if (Main.Btn_AllGame.selected)
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				switch (Main_Rank.CurrentRankType)
				{
					case EOpenRankType.WeekWinRank:
					Main_Rank.RequestWeekWinRank(0);
					break;
					case EOpenRankType.MonthWinRank:
					default:
					Main_Rank.RequestMonthWinRank(0);
					break;
				}

				Main.ButtonState.selectedIndex = 0;
			}
		}

		private void OnClickSingleGameButton()
		{
			// Re-requests the remembered game for the current period and deselects the all-games
			// button.
			if (Main.Btn_SignleGame.self.selected)
			{
				MusicSoundComponent.Instance.PlayButtonClickSound();
				switch (Main_Rank.CurrentRankType)
				{
					case EOpenRankType.WeekWinRank:
					Main_Rank.RequestWeekWinRank(Week_SelectedGameId);
					break;
					case EOpenRankType.MonthWinRank:
					default:
					Main_Rank.RequestMonthWinRank(Month_SelectedGameId);
					break;
				}

				Main.Btn_AllGame.selected = false;
			}
		}
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			// Releases the pooled game items after the base teardown.
			ItemPoolComponent<FUIItem_JpRankComponent>.DisposePool();
		}
	}
}
