/*
 * Runs the daily-reward popup for the three card types: Normal, Super and Week. Show picks a page
 * by whether any card is owned. It fills each card with its daily gold from config, and for owned
 * cards adds a claim state and the remaining days. Pressing Get sends a request through
 * MonthlyCardHelper.RequestMonthlyCardDailyGetAsync. That helper calls back into GetSucessCallBack
 * on success, or hides this window on failure. The Go button and the Go path in the minimum-fund
 * window do the same thing: open the main card window and record that the card was shown today.
 */
using System;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public class FUIMonthlyCardDailyGetComponent: WindowComponent
	{
		private FUIMonthlyCardDailyGet MonthlyCardDailyGet;

		public void Awake()
		{
			CreateView();
			// Handlers are added once here, so Awake must run exactly once per instance or each
			// click fires more than once.
			MonthlyCardDailyGet.Btn_Get.onClick.Add(this.OnClickGetButton);
			MonthlyCardDailyGet.Btn_Go.onClick.Add(OnClickGoButton);
			MonthlyCardDailyGet.closeButton.onClick.Add(this.OnClickCloseButton);
			MonthlyCardDailyGet.Btn_Go.title = MonthlyCardLanguaged.Btn_Open;
		}

		private void OnClickGoButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIMonthlyCardComponent>().ActivePopupWindow(true);
			// Saving today's date makes MonthlyCardHelper.GetIsShowMonthlyCard return false for
			// the rest of the local day.
			MonthlyCardHelper.SaveIsShowMonthlyCard();
			this.Hide();
		}

		private void OnClickCloseButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			this.Hide();
		}

		private void CreateView()
		{
			FUIComponent gameObeComponent = Game.Scene.GetComponent<FUIComponent>();
			this.MonthlyCardDailyGet = FUIMonthlyCardDailyGet.CreateInstance();
			this.MonthlyCardDailyGet.Name = "MonthlyCardDailyGet";
			this.MonthlyCardDailyGet.MakeFullScreenAndCenter();
			this.Window = this.MonthlyCardDailyGet.AddComponent<FUIWindowComponent>();
			this.IsAnim = true;
			gameObeComponent.Add(this.MonthlyCardDailyGet, false);
		}

		/// <summary>
		/// SetInfo runs first in both branches because it resets every card to state 0 and to the
		/// generic title. SetMonthlyCardInfo then overwrites only the owned cards, so unowned cards
		/// keep the defaults.
		/// </summary>
		public override void Show()
		{
			if (!UserInfoComponent.Instance.isHaveBuyMonthCard())
			{
				MonthlyCardDailyGet.state.selectedIndex = 1;
				SetInfo();
			}
			else
			{
				MonthlyCardDailyGet.state.selectedIndex = 0;
				SetInfo();
				SetMonthlyCardInfo();
			}

			base.Show();
		}

		private void SetInfo()
		{
			// Config ids 1, 2 and 3 are read as the normal, super and week cards and feed Card_1,
			// Card_2 and Card_3 in that order.
			MonthlyCardConfig normal = (MonthlyCardConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(
				MonthlyCardConfig), 1);
			MonthlyCardConfig super = (MonthlyCardConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(
				MonthlyCardConfig), 2);
			MonthlyCardConfig week = (MonthlyCardConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(
				MonthlyCardConfig), 3);
			MonthlyCardDailyGet.Card_1.Gold.text = GoldHelper.ToAbbreviationNumberWithNullSpace(normal.Gold_Daily);
			MonthlyCardDailyGet.Card_2.Gold.text = GoldHelper.ToAbbreviationNumberWithNullSpace(super.Gold_Daily);
			MonthlyCardDailyGet.Card_3.Gold.text = GoldHelper.ToAbbreviationNumberWithNullSpace(week.Gold_Daily);
			MonthlyCardDailyGet.Card_1.title_1.text = MonthlyCardLanguaged.MonthlyCard_Continue;
			MonthlyCardDailyGet.Card_2.title_1.text = MonthlyCardLanguaged.MonthlyCard_Continue;
			MonthlyCardDailyGet.Card_3.title_1.text = MonthlyCardLanguaged.WeekCard_Continue;
			MonthlyCardDailyGet.Card_1.State.selectedIndex = 0;
			MonthlyCardDailyGet.Card_2.State.selectedIndex = 0;
			MonthlyCardDailyGet.Card_3.State.selectedIndex = 0;
		}

		/// <summary>
		/// Called after a successful claim. Every card is reset to 0, then each owned card is set
		/// to 1, the same index SetMonthlyCardInfo uses for a reward already taken.
		/// </summary>
		public void GetSucessCallBack()
		{
			MonthlyCardDailyGet.Card_1.State.selectedIndex = 0;
			MonthlyCardDailyGet.Card_2.State.selectedIndex = 0;
			MonthlyCardDailyGet.Card_3.State.selectedIndex = 0;
			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card))
			{
				MonthlyCardDailyGet.Card_1.State.selectedIndex = 1;
			}

			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card))
			{
				MonthlyCardDailyGet.Card_2.State.selectedIndex = 1;
			}

			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Week_Card))
			{
				MonthlyCardDailyGet.Card_3.State.selectedIndex = 1;
			}
		}

		/// <summary>
		/// For each owned card, state 1 means today's reward was already taken and state 2 means it
		/// can still be taken. Unowned cards keep the 0 set by SetInfo.
		/// </summary>
		public void SetMonthlyCardInfo()
		{
			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card))
			{
				if (UserInfoComponent.Instance.GetIsHaveGetMonthlyCardReward(EMonthltCardGetType.Normal_Card))
				{
					MonthlyCardDailyGet.Card_1.State.selectedIndex = 1;
				}
				else
				{
					MonthlyCardDailyGet.Card_1.State.selectedIndex = 2;
				}
			}

			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card))
			{
				if (UserInfoComponent.Instance.GetIsHaveGetMonthlyCardReward(EMonthltCardGetType.Super_Card))
				{
					MonthlyCardDailyGet.Card_2.State.selectedIndex = 1;
				}
				else
				{
					MonthlyCardDailyGet.Card_2.State.selectedIndex = 2;
				}
			}

			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Week_Card))
			{
				if (UserInfoComponent.Instance.GetIsHaveGetMonthlyCardReward(EMonthltCardGetType.Week_Card))
				{
					MonthlyCardDailyGet.Card_3.State.selectedIndex = 1;
				}
				else
				{
					MonthlyCardDailyGet.Card_3.State.selectedIndex = 2;
				}
			}

			SetRemainingDays();
		}

		/// <summary>
		/// Remaining days are the card's expiry ticks minus the server's current UTC ticks.
		/// TimeSpan.Days truncates toward zero, so 2 days 20 hours shows 2. A card that expired 30
		/// hours ago gives -1, which GetMonthRemainDay shows as 0.
		/// </summary>
		public void SetRemainingDays()
		{
			TimeSpan zndTime;
			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card))
			{
				zndTime = new DateTime(UserInfoComponent.Instance.UserInfo.TimeStamp1, DateTimeKind.Utc).Subtract(new
					DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));
				MonthlyCardDailyGet.Card_1.title_1.text = MonthlyCardLanguaged.GetMonthRemainDay(zndTime.Days);
			}

			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card))
			{
				zndTime = new DateTime(UserInfoComponent.Instance.UserInfo.TimeStamp2, DateTimeKind.Utc).Subtract(new
					DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));
				MonthlyCardDailyGet.Card_2.title_1.text = MonthlyCardLanguaged.GetMonthRemainDay(zndTime.Days);
			}

			if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Week_Card))
			{
				zndTime = new DateTime(UserInfoComponent.Instance.UserInfo.TimeStamp3, DateTimeKind.Utc).Subtract(new
					DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));
				MonthlyCardDailyGet.Card_3.title_1.text = MonthlyCardLanguaged.GetMonthRemainDay(zndTime.Days);
			}
		}

		private void OnClickGetButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The request is not awaited, so the page switches to state 2 at once. The server
			// reply later updates the cards or hides the window.
			MonthlyCardHelper.RequestMonthlyCardDailyGetAsync().Coroutine();
			MonthlyCardDailyGet.state.selectedIndex = 2;
		}
	}
}
