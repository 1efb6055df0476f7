/*
 * Drives the tutorial overlay inside a game. It is created hidden for a given game id, and
 * ShowFish or ShowSlots show it with the matching hint. Hide turns it off after a 2-second delay.
 * While the component lives, LateUpdate forwards each new left mouse press or touch to
 * FishNoviceGuideHelper, but only in the two fish games. Dispose removes the view from
 * FUIComponent under the same name it was added with.
 */
using System.Threading;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUINoviceGuideComponentAwakeSystem: AwakeSystem<FUINoviceGuideComponent, string>
	{
		public override void Awake(FUINoviceGuideComponent self, string game)
		{
			self.Awake(game);
		}
	}

	[ObjectSystem]
	public class FUINoviceGuideComponentLateUpdate: LateUpdateSystem<FUINoviceGuideComponent>
	{
		public override void LateUpdate(FUINoviceGuideComponent self)
		{
			self.LateUpdate();
		}
	}

	/// <summary>
	/// 新手引导
	/// </summary>
	public class FUINoviceGuideComponent : Component
	{
		private FUINoviceGuide mainView;
		/// <summary>
		/// Game id passed in at Awake. It is compared against literal fish game ids in LateUpdate.
		/// </summary>
		private string GameId;
		
		private CancellationTokenSource cancellationTokenSource;

		public void Awake(string game)
		{
			CreateView();
			GameId = game;
			mainView.Visible = false;
		}

		private void CreateView()
		{
			FUIComponent gameObeComponent = Game.Scene.GetComponent<FUIComponent>();
			this.mainView = FUINoviceGuide.CreateInstance();
			this.mainView.Name = "NoviceGuide";
			// On pad layouts the view is also centred; otherwise it only fills the screen.
			if (!Define.IsPadAdaptation)
			{
				this.mainView.MakeFullScreen();
			}
			else
			{
				this.mainView.MakeFullScreenAndCenter();
			}
			gameObeComponent.Add(this.mainView, true);
		}

		private void RemoveView()
		{
			// The name must match the "NoviceGuide" set in CreateView or the view will not be
			// found.
			Game.Scene.GetComponent<FUIComponent>().Remove("NoviceGuide");
		}

		/// <summary>
		/// 显示小鱼的引导
		/// </summary>
		public void ShowFish()
		{
			// Each call replaces the source, and only the latest one is cancelled in Dispose.
			cancellationTokenSource = new CancellationTokenSource();
			mainView.Visible = true;
			this.mainView.guide.visible = true;
			mainView.tip_Text.text = NoviceGuideLanguageId.Fish_Fire;
		}
		
		/// <summary>
		/// 显示老虎机的引导
		/// </summary>
		public void ShowSlots()
		{
			cancellationTokenSource = new CancellationTokenSource();
			mainView.Visible = true;
			this.mainView.guide.visible = true;
			mainView.tip_Text.text = NoviceGuideLanguageId.Slots_Spin;
		}

		public void Hide()
		{
			DelayHide().Coroutine();
		}

		private async ETVoid DelayHide()
		{
			// The delay is not cancelled, so a ShowFish or ShowSlots call within these 2 seconds
			// is still hidden when the wait ends.
			await TimerComponent.Instance.WaitAsync(2000);
			mainView.Visible = false;
		}
		
		public void LateUpdate()
		{
			// GetMouseButtonDown is true only on the frame the button goes down, so one press
			// advances the fish guide once.
			if (Input.GetMouseButtonDown(0))
			{
				if (GameId == "Fish_BNCF_Game" || GameId == "Fish_Hw_Game")
				{
					FishNoviceGuideHelper.InputUpdateState();
				}
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			RemoveView();
			
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;

			base.Dispose();
		}
	}
}
