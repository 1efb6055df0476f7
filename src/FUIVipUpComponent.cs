/*
 * Runs a full-screen VIP level-up popup. Show expects an M_Rewards as its first argument and reads
 * the new level from Reason.Value2 for the level text and the tip. It plays an intro spine clip,
 * then reveals the award and loops a second clip. It also starts a timer that ignores clicks for
 * 1.5 seconds and closes the popup on its own 3.5 seconds after that. The cancellation source is
 * shared by Show, OnHide and Dispose, so only the latest timer can close the window. Closing
 * raises the "VipUp" event.
 */
using ETModel;
using System.Threading;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIVipUpComponentAwakeSystem : AwakeSystem<FUIVipUpComponent>
	{
		public override void Awake(FUIVipUpComponent self)
		{
			self.Awake();
		}
	}

	public class FUIVipUpComponent : WindowComponent
	{
		private FUIVipUp fuiVipUp;
		private M_Rewards rewardInfo;
		private CancellationTokenSource cancellationTokenSource;
		/// <summary>
		/// Blocks the click-to-close layer until DelayCanClose has waited its first 1500 ms.
		/// </summary>
		private bool IsCanClick;

		public void Awake()
		{
			CreateView();
			fuiVipUp.block.onClick.Add(OnClickBlock);
		}

		private void CreateView()
		{
			var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiVipUp = FUIVipUp.CreateInstance();
			fuiVipUp.Name = "VipUp";
			fuiVipUp.MakeFullScreenAndCenter();
			Window = fuiVipUp.AddComponent<FUIWindowComponent>();
			fuiComponent.Add(fuiVipUp);
		}

		public override void Show(object[] obj)
		{
			IsCanClick = false;
			rewardInfo = obj[0] as M_Rewards;
			fuiVipUp.award.visible = false;
			// When the first-charge state reads as not set, sets bit 0 of GiftBag locally and
			// raises RefreshGiftBag.
			if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
			{
				UserInfoComponent.Instance.UserInfo.GiftBag |= 1;
				Game.EventSystem.Run("RefreshGiftBag");
			}
			SetData();
			PlaySpine().Coroutine();
			// Cancels any timer from an earlier Show, so it cannot hide the popup that is now
			// showing.
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = new CancellationTokenSource();
			DelayCanClose(cancellationTokenSource.Token).Coroutine();
			MusicSoundComponent.Instance.PlaySound("sound_jiang_li", 1f);
			GiveGiftHelper.RequestPlayerInfoAsync().Coroutine();
			Show();
		}

		public void OnHide()
		{
			Hide();
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;
			Game.EventSystem.Run("VipUp");
		}

		private void SetData()
		{
			fuiVipUp.VipLv_Text.text = rewardInfo.Reason.Value2.ToString();
			fuiVipUp.Tip.text = VIPLanguageId.VIPUp_Tip(rewardInfo.Reason.Value2);
		}

		/// <summary>
		/// Waits 1500 ms and then 3500 ms, so the auto-close fires 5000 ms after Show unless the
		/// token is cancelled first.
		/// </summary>
		private async ETVoid DelayCanClose(CancellationToken token)
		{
			await TimerComponent.Instance.WaitAsync(1500, token);
			IsCanClick = true;
			await TimerComponent.Instance.WaitAsync(3500, token);
			if (Window.IsShowing)
			{
				OnHide();
			}
		}

		private async ETVoid PlaySpine()
		{
			fuiVipUp.spine_ani.spineAnimation.Initialize(true);
			Spine.TrackEntry track = fuiVipUp.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation1", false);
			// Converts the clip length from seconds to whole milliseconds, for example 1.25 s to
			// 1250 ms. This wait gets no token.
			float totalTime = track.AnimationEnd - track.AnimationStart;
			long time = (long)(totalTime * 1000);
			await TimerComponent.Instance.WaitAsync(time);
			fuiVipUp.award.visible = true;
			fuiVipUp.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
		}

		private void OnClickBlock()
		{
			if (Window.IsShowing && IsCanClick)
			{
				OnHide();
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			rewardInfo = null;
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;
		}
	}
}
