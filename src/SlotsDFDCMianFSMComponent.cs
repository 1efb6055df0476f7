/*
 * Runs one DFDC slots round as a state machine over the main UI component, with one instance of
 * each state kept in fields. Awake starts in Idle; a spin goes through Start or AutoStart, then
 * ScrollFinish, which picks the jackpot, free-game tip, free-game scroll finish or Finish state,
 * and Finish returns to Idle or AutoStart. Free games run as a loop in FreeGameState that starts
 * each spin and awaits FreeGameTcs. That task is completed by FreeGameScrollFinishState, or by
 * re-entering FreeGameState on a retrigger. Outside events complete BigWinTcs and enter
 * JPGameFinish. cancellationTokenSource is shared: ReadyStart and every free spin cancel it, each
 * ScrollFinish entry replaces it, and JPGameFinish reuses its token.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	public class SlotsDFDCMianFSMComponent : Component
	{
		public FUIDFDCMainComponent Main;
		public bool IsInFreeGame;
		/// <summary>
		/// Free spins already started; the bottom label shows TotalFreeGameCount minus this over
		/// TotalFreeGameCount, e.g. 10 total and 3 used gives "7/10".
		/// </summary>
		public int FreeGameUseNum;
		public int TotalFreeGameCount;
		/// <summary>
		/// Recreated for each free spin in FreeGameState.Run and awaited there until that spin's
		/// result has been handled.
		/// </summary>
		public ETTaskCompletionSource FreeGameTcs;
		/// <summary>
		/// Created only when a spin's multiple reaches 5, and completed by the DFDCBigWinFinish
		/// event once the win popup ends.
		/// </summary>
		public ETTaskCompletionSource BigWinTcs;
		public ETTaskCompletionSource FreeGameTransitionTcs;
		public ETTaskCompletionSource NormalGameTransitionTcs;
		public SlotsDFDCResult SlotsDFDCResult;
		
		/// <summary>
		/// Its token is passed to the async waits of ScrollFinish, PlayTongLuo and JPGameFinish, so
		/// cancelling it at the next spin stops those waits.
		/// </summary>
		public CancellationTokenSource cancellationTokenSource;

		#region 状态组件

		/// <summary>
		/// The states are long-lived fields, so per-state fields such as main and param carry over
		/// between entries.
		/// </summary>
		private FSM<SlotsDFDCMianFSMComponent> fsm = new FSM<SlotsDFDCMianFSMComponent>();
		public IdleState Idle_State = new IdleState();
		public StartState Start_state = new StartState();
		public AutoStartState AutoStart_State = new AutoStartState();
		public ScrollFinishState ScrollFinish_State = new ScrollFinishState();
		public FreeGameState FreeGame_State = new FreeGameState();
		public JPGameState JPGame_State = new JPGameState();
		public FinishState Finish_State = new FinishState();
		public JPGameFinishState JPGameFinish_State = new JPGameFinishState();
		public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
		public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
		public FreeGameTipState FreeGameTip_State = new FreeGameTipState();

		#endregion

		#region 状态机生命周期

		public void Awake(FUIDFDCMainComponent main)
		{
			Main = main;
			fsm.InitState(Idle_State);
		}

		public void SetState(IState<SlotsDFDCMianFSMComponent> state)
		{
			fsm.SetState(state, this);
		}

		#endregion

		/// <summary>
		/// Set false when Idle is entered and true when Idle is left.
		/// </summary>
		public bool isRunState; //是否运行中

		/// <summary>
		/// Marks every luo index on the reels, plays the gong animation on each LuoRsult index,
		/// then holds for 3.5 s unless cancelled.
		/// </summary>
		public async ETTask PlayTongLuo(CancellationToken cancellationToken)
		{
			foreach (var luoIndex in SlotsDFDCResult.luo)
			{
				Main.SlotsScrollComponent.SetLuo(luoIndex, true);
			}

			foreach (var tongluoIndex in SlotsDFDCResult.LuoRsult)
			{
				Main.SlotsScrollComponent.PlayTongLuo(tongluoIndex, true);
			}
			
			await SlotsHelper.Wait(3500, cancellationToken);
		}
		/// <summary>
		/// Resets the win score, cancels the previous round's token, stops all reel animations and
		/// calls SlotsDFDCHelper.Settle with 5 and the current gold rate. Only after these steps
		/// does it start the reels, set the scrolling tip, disable the buttons and call
		/// YaFenCallBack.
		/// </summary>
		public void ReadyStart(FUIDFDCMainComponent main)
		{
			main.scoreWin = 0;
			main.SetCanStop(false);
			MusicSoundComponent.Instance.StopSound();
			cancellationTokenSource?.Cancel();
			main.SlotsScrollComponent.StopAllMovie();
			SlotsDFDCHelper.Settle(5, main.CurrentGoldRate);
			main.SlotsScrollComponent.Start();
			main.SetTipText(E_Slots_TipState.Scroll);
			main.DisableAllButton();
			main.YaFenCallBack();
		}

		#region FSM

		/// <summary>
		/// 闲置状态
		/// </summary>
		public class IdleState : IState<SlotsDFDCMianFSMComponent>
		{
			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				param.Main.ReadyBegin();
				param.Main.isAutoStart = false;
				param.isRunState = false;
				param.Main.InGameToolComponent.SetIsCanOpen(true);
			}

			public override void Exit(SlotsDFDCMianFSMComponent param)
			{
				param.isRunState = true;
				param.Main.InGameToolComponent.SetIsCanOpen(false);
			}
		}

		/// <summary>
		/// 开始状态
		/// </summary>
		public class StartState : IState<SlotsDFDCMianFSMComponent>
		{
			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				param.ReadyStart(param.Main);
			}
		}

		/// <summary>
		/// 自动游戏开始状态
		/// </summary>
		public class AutoStartState : IState<SlotsDFDCMianFSMComponent>
		{
			private FUIDFDCMainComponent main;

			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				main = param.Main;
				// When Ai_Component.Play() returns false, auto play is stopped and the machine
				// goes back to Idle.
				if (main.Ai_Component.Play())
					switch (main.E_Bet_State)
					{
						case E_Bet_State.Normal:
							Run(param);
							break;

						// The locked-bet states raise their popups, stop auto play and go back to
						// Idle.
						case E_Bet_State.LockWithVip:
							param.Main.Ai_Component.StopAi();
							Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
							param.SetState(param.Idle_State);
							break;
						case E_Bet_State.LockWithVipAndBind:
							param.Main.Ai_Component.StopAi();
							Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
							Game.EventSystem.Run("ShowView_BindAward");
							param.SetState(param.Idle_State);
							break;

						case E_Bet_State.GoldNoEnough:
							param.Main.Ai_Component.StopAi();
							// The broke gift bag popup gets true only when total gold is below
							// VIPHelper.ReliefLimit.
							Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
							param.SetState(param.Idle_State);
							break;
					}
				else
				{
					param.Main.Ai_Component.StopAi();
					param.SetState(param.Idle_State);
				}
			}

			/// <summary>
			/// Prepares the spin exactly as StartState does, then flags the round as automatic.
			/// </summary>
			public void Run(SlotsDFDCMianFSMComponent param)
			{
				param.ReadyStart(param.Main);

				main.isAutoStart = true;
				main.AutoGameBeginCallBack();
			}
		}

		/// <summary>
		/// 滚动完成
		/// </summary>
		public class ScrollFinishState : IState<SlotsDFDCMianFSMComponent>
		{
			private FUIDFDCMainComponent main;
			private SlotsDFDCMianFSMComponent param;

			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				main = param.Main;
				this.param = param;
				// A fresh token source is made on every entry, so the next ReadyStart or free spin
				// can cancel this coroutine's waits.
				param.cancellationTokenSource = new CancellationTokenSource();
				Run(param.cancellationTokenSource.Token).Coroutine();
			}

			public async ETVoid Run(CancellationToken cancellationToken)
			{
				var result = param.SlotsDFDCResult;
				await SlotsHelper.Wait(300, cancellationToken);
				if (param.IsInFreeGame == false)
					main.OpenStop();

				if (result.fu.Count > 0)
				{
					// SetFu's second argument is whether the spin has any winning line; each fu
					// cell also starts a fly effect from its reel position.
					foreach (var i in result.fu)
					{
						main.SlotsScrollComponent.SetFu(i, result.result.Count > 0);
						main.CreatFuFly(main.SlotsScrollComponent.TransformPoint(i, main.GObject)).Coroutine();
					}
				}

				// A zero win outside free games shows the no-win tip, except when luo[0] is among
				// allResult (the gong trigger) or when auto play is on.
				if (main.SlotsInfo.Gold <= 0 && param.IsInFreeGame == false)
				{
					if (result.luo.Count <= 0 || !result.allResult.Contains(result.luo[0]))
						if (!main.isAutoStart)
							main.SetTipText(E_Slots_TipState.AutoNoWin);
				}
				
				// Win as a multiple of the bet, e.g. Gold 600 with YaFen 100 gives 6, which counts
				// as a big win because it is 5 or more.
				var multiple = Convert.ToInt32(main.SlotsInfo.Gold / main.YaFen);
				if (result.result.Count > 0)
				{
					// An extra 300 ms pause before the line animation when luo symbols are
					// present; PlayWin itself is not awaited.
					if (result.luo.Count > 0)
					{
						await SlotsHelper.Wait(300, cancellationToken);
					}
					main.SlotsScrollComponent.PlayWin(result.result, result.allResult, cancellationToken).Coroutine();

					// A big win shows the shared win popup and creates BigWinTcs; a smaller win
					// counts up straight away.
					if (multiple >= 5)
					{
						Game.Scene.GetComponent<FUISlots_WinComponent>()?.SetData(main.SlotsInfo.Gold, multiple, "Slots_DFDC_Game");
						param.BigWinTcs = new ETTaskCompletionSource();
					}
					else
					{
						main.SetTipText(E_Slots_TipState.Win);
						await AddGold(main.SlotsInfo.Gold, cancellationToken);
					}

					if (main.isAutoStart || param.IsInFreeGame)
					{
						// In auto or free play the pause grows with the number of lines: 3 lines
						// wait 3*500+400 = 1900 ms.
						await SlotsHelper.Wait(result.result.Count * 500 + 1400 - 1000, cancellationToken);
					}
				}
				else if (multiple >= 5)
				{
					Game.Scene.GetComponent<FUISlots_WinComponent>()?.SetData(main.SlotsInfo.Gold, multiple, "Slots_DFDC_Game");
					param.BigWinTcs = new ETTaskCompletionSource();
				}

				// Both paths above created BigWinTcs for this spin, with or without winning lines.
				if (multiple >= 5)
				{
					// Waits for the popup to finish. In free games the win is counted up into
					// ScoreWin; otherwise it is added at once.
					await param.BigWinTcs.Task;
					main.SetTipText(E_Slots_TipState.Win);

					if (param.IsInFreeGame)
					{
						MusicSoundComponent.Instance.PlayMusic("bg_dfdc_freeGame");
						await AddGold(main.SlotsInfo.Gold, cancellationToken);
					}
					else
					{
						MusicSoundComponent.Instance.PlayMusic("bg_dfdc_mainGame");
						main.ScoreWin += main.SlotsInfo.Gold;
					}
				}
				
				// Priority of the next state: jackpot first, then the gong trigger leading into
				// free games, then continuing a free game, else the normal Finish.
				if (param.Main.SlotsInfo.JPType > 0)
				{
					param.Main.OpenJp();
					await SlotsHelper.Wait(4500, cancellationToken);
					param.SetState(param.JPGame_State);
				}
				else if (result.luo.Count > 0 && result.allResult.Contains(result.luo[0]))
				{
					await param.PlayTongLuo(cancellationToken);
					main.SetTipText(E_Slots_TipState.Win);
					param.SetState(param.FreeGameTip_State);
				}
				else if (param.IsInFreeGame)
				{
					main.SetTipText(E_Slots_TipState.Win);
					param.SetState(param.FreeGameScrollFinish_State);
				}
				else
				{
					param.SetState(param.Finish_State);
				}
			}

			/// <summary>
			/// Tweens ScoreWin linearly from its current value up to current plus win over 1 s. The
			/// tween's (long) casts truncate, so the exact total is set after the 1000 ms wait; for
			/// example, 200 plus 300 ends at 500.
			/// </summary>
			private async ETTask AddGold(long winGold, CancellationToken cancellationToken)
			{
				var i = main.ScoreWin;
				var numberA = (double)i + winGold;
				var finalValue = main.ScoreWin + winGold;
				MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold");
				DOTween.To(() => i, value => main.ScoreWin = (long)value, numberA, 1).SetEase(Ease.Linear);
				await SlotsHelper.Wait(1000, cancellationToken);
				main.ScoreWin = finalValue;
				MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold_over");
			}
		}

		/// <summary>
		/// 结算
		/// </summary>
		public class FinishState : IState<SlotsDFDCMianFSMComponent>
		{
			private SlotsDFDCMianFSMComponent param;

			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				this.param = param;
				// The round's ScoreWin is added to the displayed gold before the award
				// acknowledgement request is sent.
				param.Main.AddGold(param.Main.ScoreWin);
				Run(param).Coroutine();
			}

			public async ETVoid Run(SlotsDFDCMianFSMComponent param)
			{
				SlotsHelper.RequestAckAward(param.Main.AwardNoticeId); //加钱
				
				// A win of at least 100 times the bet, e.g. 10000 on a bet of 100, raises the
				// good-evaluate event.
				if ((param.Main.SlotsInfo.Gold / param.Main.YaFen) >= 100)
				{
					Game.EventSystem.Run("Show_GoodEvaluate");
				}
				
				if (param.Main.IsReconnectFreeGame)
				{
					param.Main.IsReconnectFreeGame = false;
				}
				// Auto play continues after 200 ms only while both the auto flag and the AI are
				// running; otherwise the machine returns to Idle.
				if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
				{
					await SlotsHelper.Wait(200);
					param.SetState(param.AutoStart_State);
				}
				else
				{
					param.SetState(param.Idle_State);
				}
			}
		}

		public class FreeGameTipState : IState<SlotsDFDCMianFSMComponent>
		{
			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				// On a retrigger during free games, the overlay's t2 animation plays and FreeGame
				// is entered from its completion callback. On the first trigger, the 10 spins are
				// added here and FreeGame is entered at once.
				if (param.IsInFreeGame)
				{
					param.Main.FuiDFDCMain.DFDCFreeGame.self.alpha = 1f;
					param.Main.FuiDFDCMain.DFDCFreeGame.self.visible = true;
					param.Main.FuiDFDCMain.DFDCFreeGame.t2.Play(()=> {
						param.SetState(param.FreeGame_State);
						param.Main.FuiDFDCMain.DFDCFreeGame.self.alpha = 0f;
						param.Main.FuiDFDCMain.DFDCFreeGame.self.visible = false;
					});
				}
				else
				{
					param.TotalFreeGameCount += 10;
					param.Main.Ai_Component.UpdateSpeicalGame();
					param.SetState(param.FreeGame_State);
				}
				
			}
		}
		/// <summary>
		/// freeGame
		/// </summary>
		public class FreeGameState : IState<SlotsDFDCMianFSMComponent>
		{
			private SlotsDFDCMianFSMComponent param;
			private int UsedNum;

			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				this.param = param;
				// On a retrigger the 10 extra spins are added here and the running loop's
				// FreeGameTcs is completed. The loop re-reads TotalFreeGameCount, so 4 used of 10
				// becomes "16/20" and play continues.
				if (param.IsInFreeGame)
				{
					param.TotalFreeGameCount += 10;
					param.Main.SlotsScrollComponent.ResetTongLuo();
					UsedNum = param.FreeGameUseNum;
					param.Main.FuiDFDCMain.Slots_BottomMenu.FreeGame.@add.Play();
					param.Main.FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text =
						$"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
					param.FreeGameTcs.TrySetResult();
				}
				else
				{
					// On first entry the background is switched and, unless reconnecting, the
					// bg_normal transition is played; Run waits for it through
					// NormalGameTransitionTcs.
					param.IsInFreeGame = true;
					param.Main.FuiDFDCMain.Bg.selectedIndex = 1;
					if(!param.Main.IsReconnectFreeGame)
					{
						param.NormalGameTransitionTcs = new ETTaskCompletionSource();
						param.Main.FuiDFDCMain.bg_normal.Play(()=>
						{
							param.NormalGameTransitionTcs.TrySetResult();
						});
					}
					Run().Coroutine();
					MusicSoundComponent.Instance.PlayMusic("bg_dfdc_freeGame");
				}
			}

			/// <summary>
			/// When reconnecting, the transition wait and the 1 s pause with gong reset are
			/// skipped, and the loop resumes from the saved FreeGameUseNum.
			/// </summary>
			public async ETVoid Run()
			{
				if(!param.Main.IsReconnectFreeGame)
					await param.NormalGameTransitionTcs.Task;
				
				var main = param.Main;
				main.FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text =
					$"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
				main.SetBeginControl(E_Slots_BeginState.FreeGame);

				main.SetFreeGameSymbol();
				
				if(!param.Main.IsReconnectFreeGame)
				{
					await SlotsHelper.Wait(1000);
					param.Main.SlotsScrollComponent.ResetTongLuo();
				}
				
				UsedNum = param.FreeGameUseNum;
				// Each pass cancels the previous token, starts the reels and requests free-game
				// info without awaiting it. It then counts the spin as used and blocks on a new
				// FreeGameTcs until that spin is handled.
				for (var i = UsedNum; i < param.TotalFreeGameCount; i++)
				{
					MusicSoundComponent.Instance.StopSound();
					param.cancellationTokenSource?.Cancel();
					main.SlotsScrollComponent.StopAllMovie();
					main.SlotsScrollComponent.Start();
					SlotsDFDCHelper.RequestFreeGameInfo().Coroutine();
					param.FreeGameUseNum++;
					param.Main.FuiDFDCMain.Slots_BottomMenu.FreeGame.@add.Play();
					main.FuiDFDCMain.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
					param.FreeGameTcs = new ETTaskCompletionSource();
					await param.FreeGameTcs.Task;
				}
				// After the last spin: a 1 s pause, the free-game total, the background back to
				// normal, and the bg_FreeGame transition, which must finish before FreeGameFinish.
				await SlotsHelper.Wait(1000);
				
				param.Main.SetFreeGameWinGold();
				
				param.Main.FuiDFDCMain.Bg.selectedIndex = 0;
				param.FreeGameTransitionTcs = new ETTaskCompletionSource();
				param.Main.FuiDFDCMain.bg_FreeGame.Play(()=>{
					param.FreeGameTransitionTcs.TrySetResult();
				});
				await param.FreeGameTransitionTcs.Task;
				param.SetState(param.FreeGameFinish_State);
			}
		}

		public class FreeGameScrollFinishState : IState<SlotsDFDCMianFSMComponent>
		{
			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				// Ends the wait of the current free spin so the FreeGameState loop starts the next
				// one or finishes.
				param.FreeGameTcs.TrySetResult();
			}
		}

		public class FreeGameFinishState : IState<SlotsDFDCMianFSMComponent>
		{
			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				// Clears the free-game flag and counters and restores normal symbols before
				// handing over to Finish, which settles the accumulated ScoreWin.
				param.IsInFreeGame = false;
				param.TotalFreeGameCount = 0;
				param.FreeGameUseNum = 0;
				param.Main.SetNormalSymbol();
				if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
				{
					param.Main.SetBeginControl(E_Slots_BeginState.Auto);
				}

				param.SetState(param.Finish_State);
				MusicSoundComponent.Instance.PlayMusic("bg_dfdc_mainGame");
			}
		}

		public class JPGameState : IState<SlotsDFDCMianFSMComponent>
		{
			private SlotsDFDCMianFSMComponent param;

			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				this.param = param;
				// Stays in this state while the jackpot view shows JPType, 5 and JPGold; the
				// DFDCJpFinsh event moves the machine to JPGameFinish.
				MusicSoundComponent.Instance.PlayMusic("bg_dfdc_jackPort");

				param.Main.Ai_Component.UpdateSpeicalGame();
				Game.Scene.GetComponent<FUIDFDCJpMainComponent>()?.Show(param.Main.SlotsInfo.JPType, 5, param.Main.SlotsInfo.JPGold);
			}
		}

		public class JPGameFinishState : IState<SlotsDFDCMianFSMComponent>
		{
			private SlotsDFDCMianFSMComponent param;

			public override void Enter(SlotsDFDCMianFSMComponent param)
			{
				this.param = param;
				// Reuses the token source created when ScrollFinish was entered, so the next
				// spin's cancel also stops this coroutine.
				Run(param.cancellationTokenSource.Token).Coroutine();
			}

			async ETVoid Run(CancellationToken cancellation)
			{
				param.Main.SetTipText(E_Slots_TipState.Win);
				await AddGold(param.Main.SlotsInfo.JPGold, cancellation);
				// Same branching as the end of ScrollFinish, without the jackpot case.
				if (param.SlotsDFDCResult.luo.Count > 0 && param.SlotsDFDCResult.allResult.Contains(param.SlotsDFDCResult.luo[0]))
				{
					await param.PlayTongLuo(cancellation);
					param.SetState(param.FreeGameTip_State);
				}
				else if (param.IsInFreeGame)
				{
					param.SetState(param.FreeGameScrollFinish_State);
					MusicSoundComponent.Instance.PlayMusic("bg_dfdc_freeGame");
				}
				else 
				{
					param.SetState(param.Finish_State);
					MusicSoundComponent.Instance.PlayMusic("bg_dfdc_mainGame");
				}
			}


			/// <summary>
			/// In free games the jackpot gold is tweened into ScoreWin, with the exact total set on
			/// tween completion; otherwise it is added at once. Both paths wait 1 s before the
			/// finish sound.
			/// </summary>
			private async ETTask AddGold(long winGold, CancellationToken cancellationToken)
			{
				if (param.IsInFreeGame)
				{
					var i = param.Main.ScoreWin;
					var numberA = (double)i + winGold;
					var finalValue = param.Main.ScoreWin + winGold;
					MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold");
					DOTween.To(() => i, value => param.Main.ScoreWin = (long)value, numberA, 1).SetEase(Ease.Linear).onComplete = () =>
					{
						param.Main.ScoreWin = finalValue;
					};
				}
				else
				{
					param.Main.ScoreWin += winGold;
				}

				await SlotsHelper.Wait(1000, cancellationToken);
				MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold_over");
			}
		}

		#endregion
	}
}
