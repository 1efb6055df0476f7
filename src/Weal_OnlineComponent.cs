/*
 * Online reward panel. It shows the VIP award and the remaining claims, and sets the State page: 0
 * when no claims are left, 1 when a claim is ready and 2 while counting down. The countdown loop
 * ticks once a second until a claim becomes possible or its token is cancelled. Stop and Dispose
 * cancel it. The get button asks ActivityHelper to claim the award.
 */
using System;
using System.Threading;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class Weal_OnlineComponentAwakeSystem: AwakeSystem<Weal_OnlineComponent, FUIWeal_Online>
	{
		/// <summary>
		/// Forwards the framework's awake, with its FUIWeal_Online view, to
		/// Weal_OnlineComponent.Awake.
		/// </summary>
		public override void Awake(Weal_OnlineComponent self, FUIWeal_Online a)
		{
			self.Awake(a);
		}
	}

	public class Weal_OnlineComponent : Component
    {
	    private FUIWeal_Online Activity_Online;

	    private bool beginCountDown;
	    
	    private CancellationTokenSource cancellationTokenSource;

	    public void Awake(FUIWeal_Online online)
	    {
		    this.Activity_Online = online;
		    Activity_Online.Btn_Get.onClick.Add(OnClickGetButton);
		    Activity_Online.Btn_Help.onClick.Add(OnClickHelpButton);

	    }

	    public void Init()
	    {
		    Activity_Online.Gold.text = GoldHelper.ToCommasNumber(VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).OnlineAward);
		    // The remaining claims are shown against a fixed maximum of 3.
		    Activity_Online.times.text = ActivityLanguageId.OnlineTimes(UserInfoComponent.Instance.OnlineRemainTimes, 3);
		    SetState();
	    }

	    public void SetState()
	    {
		    if (UserInfoComponent.Instance.OnlineRemainTimes > 0)
		    {
			    if (UserInfoComponent.Instance.GetWhetherCanGetOnlineAward())
			    {
				    Activity_Online.State.selectedIndex = 1;
			    }
			    else
			    {
				    // Any running countdown's token is cancelled before a new countdown starts.
				    cancellationTokenSource?.Cancel();
				    cancellationTokenSource = new CancellationTokenSource();
				    beginCountDown = true;
				    TimeChange(UserInfoComponent.Instance.OnlineAwardTime, cancellationTokenSource.Token).Coroutine();
			    }
		    }
		    else
		    {
			    Activity_Online.State.selectedIndex = 0;
		    }
	    }


	    /// <summary>
	    /// Registering on the token turns the flag off, so the loop ends at its next check after
	    /// cancellation. timeStamp is the award time in ticks. Example: 90 seconds remaining shows
	    /// "01:30", taken from the Minutes and Seconds parts of the difference.
	    /// </summary>
	    public async ETVoid TimeChange(long timeStamp, CancellationToken cancellationToken)
	    {
		    cancellationToken.Register(() =>
		    {
			    beginCountDown = false;
		    });
		    while (beginCountDown)
		    {
			    if (!UserInfoComponent.Instance.GetWhetherCanGetOnlineAward())
			    {
				    // Without a HeartBeatComponent nothing is drawn for that tick, but the loop
				    // keeps waiting.
				    if (Game.Scene.GetComponent<HeartBeatComponent>() != null)
				    {
					    TimeSpan timeSpan = new DateTime(timeStamp).Subtract(new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));

					    Activity_Online.State.selectedIndex = 2;
					    Activity_Online.Btn_CountDown.text =
						    ActivityLanguageId.OnlineButtonTime($"{timeSpan.Minutes:D2}:{timeSpan.Seconds:D2}");
				    }
			    }
			    else
			    {
				    // Once a claim is possible, the loop ends and the claim page is shown.
				    beginCountDown = false;
					Activity_Online.State.selectedIndex = 1;
			    }
			    await TimerComponent.Instance.WaitAsync(1000, cancellationToken);
		    }

	    }

	    public void Stop()
	    {
		    cancellationTokenSource?.Cancel();
		    cancellationTokenSource = null;
	    }

	    //帮助
		private void OnClickHelpButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIOnline_HelpComponent>().Show();
		}
	    
	    //领取奖励
	    private void OnClickGetButton()
	    {
		    MusicSoundComponent.Instance.PlayButtonClickSound();
		    ActivityHelper.RequestGetOnlineAward().Coroutine();
	    }


	    public override void Dispose()
	    {
		    if (this.IsDisposed)
		    {
			    return;
		    }
		    base.Dispose();
		    // Disposing also cancels the countdown.
		    Stop();
	    }
    }
}
