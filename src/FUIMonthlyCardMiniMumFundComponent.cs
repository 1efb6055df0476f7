/*
 * Runs the minimum-fund popup. Without a Super card it shows an animated offer (state 1) with the
 * configured minimum gold and a Go button that opens the main card window. With a Super card
 * (state 0) it shows the player's current gold and asks the server for the fund. The reply comes
 * back through SetGold, which stores the difference and starts PlaySpin. PlaySpin counts the
 * display up, then reveals a full-window block. Clicking the block plays the award effect and
 * credits the stored difference to the player's gold.
 */
using ETModel;
using System;
using DG.Tweening;
using FairyGUI;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMonthlyCardMiniMumFundComponentAwakeSystem : AwakeSystem<FUIMonthlyCardMiniMumFundComponent>
	{
		public override void Awake(FUIMonthlyCardMiniMumFundComponent self)
		{
			self.Awake();
		}
	}

	public class FUIMonthlyCardMiniMumFundComponent: WindowComponent
	{
		private FUIMonthlyCardMiniMumFund MonthlyCardMiniMumFund;
		/// <summary>
		/// Gold the player had when the Super-card page was shown. It is the base for both diffGold
		/// and the count-up animation.
		/// </summary>
		private long currentGold = 0;
		/// <summary>
		/// Amount credited by SetAward. It is only set by SetGold, so it stays at its default of
		/// zero if the server reply never arrives.
		/// </summary>
		private long diffGold;

		public void Awake()
		{
			CreateView();
			this.MonthlyCardMiniMumFund.block.onClick.Add(this.OnClickBlockButton);
			this.MonthlyCardMiniMumFund.Btn_Go.onClick.Add(this.OnClickGo);
			this.MonthlyCardMiniMumFund.closeButton.onClick.Add(this.OnClickCloseButton);
			MonthlyCardMiniMumFund.Btn_Go.title = MonthlyCardLanguaged.Btn_Open;
			MonthlyCardMiniMumFund.Tip.text = MonthlyCardLanguaged.Open_Tip;
		}

		private void CreateView()
		{
			FUIComponent gameObeComponent = Game.Scene.GetComponent<FUIComponent>();
			this.MonthlyCardMiniMumFund = FUIMonthlyCardMiniMumFund.CreateInstance();
			this.MonthlyCardMiniMumFund.Name = "MonthlyCardMiniMumFund";
			this.MonthlyCardMiniMumFund.MakeFullScreenAndCenter();
			this.Window = this.MonthlyCardMiniMumFund.AddComponent<FUIWindowComponent>();
			this.IsAnim = true;
			gameObeComponent.Add(this.MonthlyCardMiniMumFund, false);
		}

		public override void Show()
		{
			MonthlyCardMiniMumFund.explain.text = MonthlyCardLanguaged.MonthlyCard_MiniMumFund;
			// The block is hidden on every Show so the award cannot be claimed until PlaySpin
			// finishes revealing it.
			MonthlyCardMiniMumFund.block.visible = false;
			if (!UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card))
			{
				MonthlyCardMiniMumFund.State.selectedIndex = 1;
				SetData();
				base.Show();
			}
			else
			{
				MonthlyCardMiniMumFund.State.selectedIndex = 0;
				currentGold = UserInfoComponent.Instance.UserInfo.NGold;
				MonthlyCardMiniMumFund.Gold.text = GoldHelper.ToCommasNumber(currentGold);
				MonthlyCardHelper.RequestMinimumFundGetAsync().Coroutine();
			}
			base.Show();
		}

		public void SetGold(long gold)
		{
			// For example, a server value of 1000 with currentGold 300 gives diffGold 700, the
			// amount later added in SetAward.
			diffGold = gold - currentGold;
			PlaySpin().Coroutine();
		}

		private void SetData()
		{
			MonthlyCardConfig super_Config = (MonthlyCardConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(
				MonthlyCardConfig), 2);
			MonthlyCardMiniMumFund.Spine.spineAnimation.Initialize(false);
			// English uses the second Spine animation and every other language uses the first;
			// both loop.
			if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
			{
				MonthlyCardMiniMumFund.Spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
			}
			else
			{
				MonthlyCardMiniMumFund.Spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
			}

			MonthlyCardMiniMumFund.Gold.text = GoldHelper.ToCommasNumber(super_Config.MiniGold);
		}

		private async ETVoid PlaySpin()
		{
			MonthlyCardConfig super_Config = (MonthlyCardConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(
				MonthlyCardConfig), 2);
			MonthlyCardMiniMumFund.Spine.spineAnimation.Initialize(false);
			if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
			{
				MonthlyCardMiniMumFund.Spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
			}
			else
			{
				MonthlyCardMiniMumFund.Spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
			}

			await TimerComponent.Instance.WaitAsync(1000);
			double baseScore = currentGold;
			// Tweens the display linearly over 2.5 s from the gold captured at Show to the Super
			// card's configured MiniGold. Each step is cast to long and shown with commas.
			DOTween.To(() => baseScore, value =>
			{
				this.MonthlyCardMiniMumFund.Gold.text = GoldHelper.ToCommasNumber((long)value);
			}, super_Config.MiniGold, 2.5f).SetEase(Ease.Linear);
			// The scrolling sound starts with the tween and is stopped after 2500 ms, matching the
			// tween's 2.5 s length.
			MusicSoundComponent.Instance.PlayCanStopSound("sound_ScrollGold", 1.0f);
			await TimerComponent.Instance.WaitAsync(2500);
			MusicSoundComponent.Instance.StopCanStopSound("sound_ScrollGold");
			await TimerComponent.Instance.WaitAsync(100);
			MusicSoundComponent.Instance.PlaySound("sound_addScore_pause", 1.0f);
			await TimerComponent.Instance.WaitAsync(1000);
			// About 4.6 s after PlaySpin starts (1000 + 2500 + 100 + 1000 ms), the block appears
			// and the player can tap to collect.
			this.MonthlyCardMiniMumFund.block.visible = true;
		}

		private void OnClickBlockButton()
		{
			// SetAward is started before Hide and not awaited, so the gold is credited 1350 ms
			// later even though the window is already hidden.
			SetAward().Coroutine();
			this.Hide();
		}

		private void OnClickCloseButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			this.Hide();
		}

		private void OnClickGo()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIMonthlyCardComponent>().ActivePopupWindow(true);
			MonthlyCardHelper.SaveIsShowMonthlyCard();
			this.Hide();
		}

		public async ETVoid SetAward()
		{
			Game.Scene.GetComponent<FUIAwardEffectComponent>().ActivePopupWindow(true);
			await TimerComponent.Instance.WaitAsync(1350);
			// Adds the stored difference to the player's gold once the award effect has had time
			// to play.
			UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Gold, diffGold, false);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
		}
	}
}
