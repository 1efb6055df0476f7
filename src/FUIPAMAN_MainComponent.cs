/*
 * Runs the main table screen of a staged card-betting game. It builds the FairyGUI view, wires its
 * buttons, and keeps the shown stake, gold, jackpot figures and seven card slots in step with a
 * Card_PAMAN_MainFSMComponent that it creates. Button handlers mostly just switch that state
 * machine's state. The machine then calls back into the public methods here to deduct stakes, open
 * cards for each bet stage, apply a settle result and animate payouts. Three token sources split
 * the async work: cancellationTokenSource for the gold tween, cancellationTokenSource_1 for the
 * bonus tweens, which share it and so cancel one another, and cancellationTokenSource_2 for the
 * gift-bag countdown. Dispose cancels all three before the view goes away.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Debug = UnityEngine.Debug;

namespace ETHotfix
{
	public class FUIPAMAN_MainComponent : Component
	{
		/// <summary>
		/// Ten award-type rows, filled in the order of the view's Card_Type group children;
		/// SetWinScore and the related methods index it from 1.
		/// </summary>
		private FUIItem_CardAwardTypeComponent[] Item_CardAwardTypes;

		/// <summary>
		/// Seven card slots, filled in the order of the view's Card_Item group children. Slots 1
		/// and 3 are marked as pig cards, which open only through OpenHideCard or the full result.
		/// </summary>
		private FUIItem_CardComponent[] Item_Cards;

		private List<GTextField> JackPot_Lables;

		private List<GTextField> Bet_Lables;

		/// <summary>
		/// Multipliers for each jackpot label, matched by position to JackPot_Lables. There are
		/// three, so no more than three labels may exist in the JackPot_List group.
		/// </summary>
		private List<long> cardBonusBaseRate;


		/// <summary>
		/// Backing field for YaFen. The add and reduce handlers write it directly, which skips the
		/// YaFenText update that the property setter performs.
		/// </summary>
		private int yafen;

		private long selfGlod;

		public FUIPAMAN_Main FuiPAMAN_Main { get; set; }

		public Card_PAMAN_MainFSMComponent FSMComponent { get; set; }

		public FUIPAMAN_JackPotChoseComponent JackPotChoseComponent { get; set; }

		/// <summary>
		/// Current stake per bet. Setting it also writes the value into YaFenText when that field
		/// exists.
		/// </summary>
		public int YaFen
		{
			get
			{
				return yafen;
			}
			set
			{
				yafen = value;
				if (FuiPAMAN_Main.YaFenText != null)
				{
					GoldHelper.SetGold(FuiPAMAN_Main.YaFenText, value);
				}
			}
		}

		/// <summary>
		/// Player gold as shown. Setting it rewrites AllGoldNum_Text, so every change of the
		/// balance goes through here except the tween in SettleSelfGold.
		/// </summary>
		public long SelfGold
		{
			get
			{
				return selfGlod;
			}
			set
			{
				selfGlod = value;
				if (FuiPAMAN_Main.AllGoldNum_Text != null)
				{
					GoldHelper.SetGold(FuiPAMAN_Main.AllGoldNum_Text, value);
				}
			}
		}

		/// <summary>
		/// Position in Card_PAMANHelper.GetRates(). It stays between 0 and the last index because
		/// RfreshAddOrReduceButtonState disables Add at the top and Reduce at 0.
		/// </summary>
		public int YaFenIndex;

		private LongPressGesture begin_LongPress;

		private int touchId;
				
		/// <summary>
		/// Stage that OpenCardBySatge last opened, or None after OpenAll. SetButtonState, PlayCard,
		/// OpenCard and SetResult all branch on it.
		/// </summary>
		public EPAMAN_BetStage BetStage;

		/// <summary>
		/// Guards the SettleSelfGold tween. Cancelling it commits the pending gold to SelfGold
		/// through the registered callback.
		/// </summary>
		public CancellationTokenSource cancellationTokenSource;

		/// <summary>
		/// Shared by SettleBetBonus, SettleMachineBonus and SettleCardTypeBonus. Starting any one
		/// of them cancels whichever is running, and that zeroes its text.
		/// </summary>
		public CancellationTokenSource cancellationTokenSource_1;

		public bool isAutoGame { get; set; }

		public MP2C_PAMAN_Settle ResultInfo { get; set; }

		public PAMAN_AutoGame autoGame_Info;

		/// <summary>
		/// Set by OpenCard when an auto round has opened a stage below Fourth.
		/// </summary>
		public bool CanAuto { get; set; }

		/// <summary>
		/// Sum of the stakes placed in the current round. YaFenCallBack adds to it, and the Idel
		/// game state resets it to 0.
		/// </summary>
		public long CurrentAllYaFen { get; set; }

		public AiComponent Ai_Component { get; set; }

		public FUIPAMAN_AIComponent PAMAN_AI { get; set; }

		public CancellationTokenSource cancellationTokenSource_2;

		/// <summary>
		/// Keeps the TimeChange loop running. It is cleared by token cancellation or when CountDown
		/// reaches the deadline.
		/// </summary>
		private bool beginCountDown;


		// 测试
		private List<GButton> TestButton;

		/// <summary>
		/// Calls CreateView first, because every later step reads FuiPAMAN_Main. Init runs only
		/// after all handlers and child components exist, since Reset and SetGameState walk the
		/// filled card arrays.
		/// </summary>
		public void Awake()
		{
			this.CreateView();

			this.Item_CardAwardTypes = new FUIItem_CardAwardTypeComponent[10];
			this.Item_Cards = new FUIItem_CardComponent[7];
			this.JackPot_Lables = new List<GTextField>();
			this.Bet_Lables = new List<GTextField>();
			this.cardBonusBaseRate = new List<long>()
			{
				200,
				80,
			   40
			};

			this.autoGame_Info = new PAMAN_AutoGame();

			// The state machine receives this component and later calls back into its public
			// methods.
			FSMComponent = ComponentFactory.Create<Card_PAMAN_MainFSMComponent, FUIPAMAN_MainComponent>(this, false);

			JackPotChoseComponent = ComponentFactory.Create<FUIPAMAN_JackPotChoseComponent, FUIPAMAN_JackPotChose>(FuiPAMAN_Main.JackPotNumChose);
			Ai_Component = FuiPAMAN_Main.AddComponent<AiComponent>();

			PAMAN_AI = ComponentFactory.Create<FUIPAMAN_AIComponent, FUIPAMAN_MainComponent, FUIPAMAN_AI>(this, FuiPAMAN_Main.PAMAN_AI);

			int index1 = 0;
			int index2 = 0;
			// One pass over the view's children sorts them by group. Array slots follow child
			// order, so reordering the view changes which slot is which card. The Card_Item and
			// Card_Type groups must hold no more children than the arrays have slots.
			for (int i = 0; i < FuiPAMAN_Main.self.numChildren; i++)
			{
				if (FuiPAMAN_Main.self.GetChildAt(i).group == FuiPAMAN_Main.Card_Item)
				{
					this.Item_Cards[index1] = FUIItem_CardComponent.GetFromPool(FuiPAMAN_Main.self.GetChildAt(i), this);
					if (index1 == 1 || index1 == 3)
					{
						this.Item_Cards[index1].SetIsPig(true);
					}
					index1++;
				}
				else if (FuiPAMAN_Main.self.GetChildAt(i).group == FuiPAMAN_Main.Card_Type)
				{
					this.Item_CardAwardTypes[index2] = FUIItem_CardAwardTypeComponent.GetFromPool(FuiPAMAN_Main.self.GetChildAt(i), this);
					index2++;
				}
				if (FuiPAMAN_Main.self.GetChildAt(i).group == FuiPAMAN_Main.JackPot_List)
				{
					JackPot_Lables.Add(FuiPAMAN_Main.self.GetChildAt(i) as GTextField);
				}
				if (FuiPAMAN_Main.self.GetChildAt(i).group == FuiPAMAN_Main.Bet_List)
				{
					Bet_Lables.Add(FuiPAMAN_Main.self.GetChildAt(i) as GTextField);
				}
			}

			ResultInfo = new MP2C_PAMAN_Settle();
			// ai
			begin_LongPress = new LongPressGesture(FuiPAMAN_Main.Btn_bet);
			begin_LongPress.interval = 0.5f;
			begin_LongPress.once = true;
			begin_LongPress.onAction.Add(OnBeginAutoGame);

		    FuiPAMAN_Main.block.onClick.Add(OnClickBlockButton);
			FuiPAMAN_Main.Btn_bet.onClick.Add(this.OnClickBetButton);
			FuiPAMAN_Main.Btn_stop.self.onClick.Add(this.OnClickStopButton);

			FuiPAMAN_Main.Btn_shop.onClick.Add(this.OnClickShopButton);

			FuiPAMAN_Main.Btn_Score.onClick.Add(this.OnClickScoreButton);
			FuiPAMAN_Main.Btn_menu.onClick.Add(OnClickMenuButton);
			FuiPAMAN_Main.Btn_AllOpen.onClick.Add(this.OnClickAllOpenButton);
			FuiPAMAN_Main.closeButton.onClick.Add(this.OnClickReturnButton);
			FuiPAMAN_Main.Btn_Setting.onClick.Add(this.OnClickSettingButton);

			FuiPAMAN_Main.Btn_ChangeJackPotNum.onClick.Add(this.OnClickChangeJackPotButton);

			FuiPAMAN_Main.Btn_Add.onClick.Add(this.OnClickAddYaFenButton);
			FuiPAMAN_Main.Btn_Reduce.onClick.Add(this.OnClickReduceYaFenButton);

			FuiPAMAN_Main.Btn_chat.self.onClick.Add(this.OnClickChatButton);

			this.Init();
			TestCode(false);
		}

		/// <summary>
		/// Sets up the debug card-type panel. Each button in the teseButtons group sends
		/// C2MP_PAMAN_Test with its data string converted to an int, so a non-numeric data value
		/// makes Convert.ToInt32 throw FormatException.
		/// </summary>
		void TestCode(bool isShow)
		{
			FuiPAMAN_Main.Test.visible = isShow;
			FuiPAMAN_Main.TestGroup.visible = false;
			FuiPAMAN_Main.TestGroup.visible = false;
			TestButton = new List<GButton>();
			FuiPAMAN_Main.testButton.onClick.Add(() =>
			{
				if (FuiPAMAN_Main.TestGroup.visible == false)
				{
					FuiPAMAN_Main.TestGroup.visible = true;
				}
				else
				{
					FuiPAMAN_Main.TestGroup.visible = false;
				}
			});
			
			for (int i = 0; i < FuiPAMAN_Main.self.numChildren; i++)
			{
				if(FuiPAMAN_Main.self.GetChildAt(i).group == FuiPAMAN_Main.teseButtons)
				{
					TestButton.Add(FuiPAMAN_Main.self.GetChildAt(i) as GButton);
				}
			}

			for (int i = 0; i < TestButton.Count; i++)
			{
				TestButton[i].onClick.Add((context) =>
				{
					var type = (context.sender as GButton).data.ToString();
					SessionComponent.Instance.Session.Send(new C2MP_PAMAN_Test() {CardType = Convert.ToInt32(type) });
					FuiPAMAN_Main.TestGroup.visible = false;
				});
			}

			

		}




		/// <summary>
		/// The name "PAMAN_Main" is the key that RemoveView later uses to take the view out of
		/// FUIComponent.
		/// </summary>
		private void CreateView()
		{
			FUIComponent fUIComponent = Game.Scene.GetComponent<FUIComponent>();

			this.FuiPAMAN_Main = FUIPAMAN_Main.CreateInstance();
			this.FuiPAMAN_Main.Name = "PAMAN_Main";
			FuiPAMAN_Main.MakeFullScreenAndCenter();

			fUIComponent.Add(this.FuiPAMAN_Main, true);
		}

		/// <summary>
		/// Order matters here. YaFenIndex must be 0 before SetYaFen reads the rate table, and
		/// SelfGold is loaded before Reset so that the Idel state starts from the right balance.
		/// </summary>
		public void Init()
		{
			SetRoomNum();
			YaFenIndex = 0;
			SetYaFen();
			RfreshAddOrReduceButtonState();
			SelfGold = UserInfoComponent.Instance.UserInfo.NGold;
			Reset();

			SetGiftBagState();
		}

		/// <summary>
		/// Puts the table back to idle: bet button, button set, card slots and welcome banner. It
		/// also recomputes the jackpot labels from the current stake.
		/// </summary>
		public void Reset()
		{
			SetBeginButtonState(EPAMAN_BeginButtonState.Bet);
			SetButtonState(EPAMAN_GameButtonState.Idel);
			SetGameState(EPAMAN_GameState.Idel);
			SetWelComeState(EPAMAN_WelcomState.welcome);
			UpdateJackPotBonus();
		}

		/// <summary>
		/// Counts down one auto round unless auto play is unlimited, then redraws the counter on
		/// the stop button.
		/// </summary>
		public void UpdateAutoTurnCount()
		{
			if (autoGame_Info.UnLimit == false)
			{
				autoGame_Info.Times--;
			}
			RfreshAutoGameInfo();
		}

		/// <summary>
		/// Reads the stake from the rate config at YaFenIndex, then rescales the jackpot labels to
		/// it.
		/// </summary>
		private void SetYaFen()
		{
			YaFen = (Card_PAMANHelper.GetRates()[YaFenIndex] as PAMAN_YaFenRateConfig).rate;
			UpdateJackPotBonus();
		}

		private void SetRoomNum()
		{
			FuiPAMAN_Main.roomIdText.text = "NO:" + Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName;
		}

		/// <summary>
		/// The enum value is used directly as the controller page index. Entering Auto clears the
		/// counter text, and BeginAI fills it right afterwards through RfreshAutoGameInfo.
		/// </summary>
		public void SetBeginButtonState(EPAMAN_BeginButtonState state)
		{
			this.FuiPAMAN_Main.BeginButtonControl.selectedIndex = (int)state;

			if(state == EPAMAN_BeginButtonState.Auto)
			{
				this.FuiPAMAN_Main.Btn_stop.Ai.text = "0";
			}
		}

		/// <summary>
		/// Idel hides the cards and shows the icon. It re-inits every card and award row, hides the
		/// per-stage bet labels and bonus texts, and zeroes CurrentAllYaFen for the next round. If
		/// the last result carried a machine bonus, the machine bonus text is set to the stake.
		/// </summary>
		public void SetGameState(EPAMAN_GameState state)
		{
			switch (state)
			{
				case EPAMAN_GameState.Idel:
					FuiPAMAN_Main.paman_icon.visible = true;
					this.FuiPAMAN_Main.Card_Item.visible = false;
					if (ResultInfo != null && ResultInfo.MachineBonus > 0)
					{
						GoldHelper.SetGold(FuiPAMAN_Main.MachineBonus_Text, YaFen);
					}
					foreach (var item in this.Item_Cards)
					{
						item.Init();
					}
					foreach (var item in this.Item_CardAwardTypes)
					{
						item.Init();
					}
					for (int i = 0; i < Bet_Lables.Count; i++)
					{
						Bet_Lables[i].visible = false;
					}
					FuiPAMAN_Main.BetBonus_Text.visible = false;
					FuiPAMAN_Main.BetBonusWin_Text.visible = false;
					SetCardTypeBonus(false);
					CurrentAllYaFen = 0;
					break;
				case EPAMAN_GameState.InGame:
					FuiPAMAN_Main.paman_icon.visible = false;
					this.FuiPAMAN_Main.Card_Item.visible = true;
					break;
			}
		}

		/// <summary>
		/// Counts the bet bonus text down from gold to 0 over 5 s. After the 5000 ms wait the
		/// source is cancelled, and its callback clears bTure, so the loop body runs once. Starting
		/// another settle tween kills this one and zeroes its text.
		/// </summary>
		public async ETVoid SettleBetBonus(long gold)
		{
			cancellationTokenSource_1?.Cancel();
			cancellationTokenSource_1 = new CancellationTokenSource();
			Tweener tweener = null;
			bool bTure = true;
			cancellationTokenSource_1.Token.Register(() =>
			{
				tweener?.Kill();
				bTure = false;
				GoldHelper.SetGold(FuiPAMAN_Main.BetBonusWin_Text, 0);
			});
			double score = gold;
			while (bTure)
			{
				tweener = DOTween.To(() => score, value => { GoldHelper.SetGold(FuiPAMAN_Main.BetBonusWin_Text, (long)value); }, 0, 5.0f);
				await TimerComponent.Instance.WaitAsync(5000, cancellationTokenSource_1.Token);
				cancellationTokenSource_1?.Cancel();
				cancellationTokenSource_1 = null;
			}
		}

		/// <summary>
		/// Works the same way as SettleBetBonus, but counts down MachineBonus_Text from gold to 0
		/// over 5 s.
		/// </summary>
		public async ETVoid SettleMachineBonus(long gold)
		{
			cancellationTokenSource_1?.Cancel();
			cancellationTokenSource_1 = new CancellationTokenSource();
			Tweener tweener = null;
			bool bTure = true;
			cancellationTokenSource_1.Token.Register(() =>
			{
				tweener?.Kill();
				bTure = false;
				GoldHelper.SetGold(FuiPAMAN_Main.MachineBonus_Text, 0);
			});
			double score = gold;
			while (bTure)
			{
				tweener = DOTween.To(() => score, value => { GoldHelper.SetGold(FuiPAMAN_Main.MachineBonus_Text, (long)value); }, 0, 5.0f);
				await TimerComponent.Instance.WaitAsync(5000, cancellationTokenSource_1.Token);
				cancellationTokenSource_1?.Cancel();
				cancellationTokenSource_1 = null;
			}
		}

		/// <summary>
		/// First shows the full amount on the matching jackpot text and stops the blinking that
		/// StartLight started. It then counts that text down to 0 over 5 s, using the shared token
		/// source.
		/// </summary>
		public async ETVoid SettleCardTypeBonus(long gold)
		{
			SetJackPotTextByCardType(gold);
			StopLight();

			cancellationTokenSource_1?.Cancel();
			cancellationTokenSource_1 = new CancellationTokenSource();
			Tweener tweener = null;
			bool bTure = true;
			cancellationTokenSource_1.Token.Register(() =>
			{
				tweener?.Kill();
				bTure = false;
				SetJackPotTextByCardType(0);
			});
			double score = gold;
			while (bTure)
			{
				tweener = DOTween.To(() => score, value => { SetJackPotTextByCardType((long)value); }, 0, 5.0f);
				await TimerComponent.Instance.WaitAsync(5000, cancellationTokenSource_1.Token);
				cancellationTokenSource_1?.Cancel();
				cancellationTokenSource_1 = null;
			}
		}

		/// <summary>
		/// Card type 10 writes JackPot_1_Text, 9 writes JackPot_2_Text and 8 writes JackPot_3_Text.
		/// Any other type leaves all three unchanged.
		/// </summary>
		private void SetJackPotTextByCardType(long value)
		{
			if (this.ResultInfo.CardType == 10)
			{
				GoldHelper.SetGold(FuiPAMAN_Main.JackPot_1_Text, value);
			}
			if (this.ResultInfo.CardType == 9)
			{
				GoldHelper.SetGold(FuiPAMAN_Main.JackPot_2_Text, value);
			}
			if (this.ResultInfo.CardType == 8)
			{
				GoldHelper.SetGold(FuiPAMAN_Main.JackPot_3_Text, value);
			}
		}

		/// <summary>
		/// True while StartLight keeps replaying a jackpot transition. StopLight clears it.
		/// </summary>
		private bool isLight;
		/// <summary>
		/// After a 500 ms delay, shows CardTypeBonus on the matching jackpot text. It then replays
		/// the matching transition every 750 ms until StopLight runs, and the loop ends at the next
		/// tick after that.
		/// </summary>
		public async ETVoid StartLight()
		{
			await TimerComponent.Instance.WaitAsync(500);
			isLight = true;
			SetJackPotTextByCardType(ResultInfo.CardTypeBonus);
			while (isLight)
			{
				if (this.ResultInfo.CardType == 10)
				{
					FuiPAMAN_Main.SMLX_Transition.Play();
				}

				if (this.ResultInfo.CardType == 9)
				{
					FuiPAMAN_Main.DOBX_Transition.Play();
				}
				if (this.ResultInfo.CardType == 8)
				{
					FuiPAMAN_Main.BIGX_Trasnition.Play();
				}
				await TimerComponent.Instance.WaitAsync(750);
			}
		}

		/// <summary>
		/// Ends the StartLight loop, stops the transition for the current card type and makes that
		/// jackpot text visible again.
		/// </summary>
		public void StopLight()
		{
			isLight = false;
			if (this.ResultInfo.CardType == 10)
			{
				FuiPAMAN_Main.SMLX_Transition.Stop();
				FuiPAMAN_Main.JackPot_1_Text.visible = true;
			}

			if (this.ResultInfo.CardType == 9)
			{
				FuiPAMAN_Main.DOBX_Transition.Stop();
				FuiPAMAN_Main.JackPot_2_Text.visible = true;
			}

			if (this.ResultInfo.CardType == 8)
			{
				FuiPAMAN_Main.BIGX_Trasnition.Stop();
				FuiPAMAN_Main.JackPot_3_Text.visible = true;
			}
		}

		/// <summary>
		/// Animates the gold text from the current SelfGold to SelfGold + gold over time seconds,
		/// without touching SelfGold itself. When the wait ends, the source is cancelled and its
		/// callback commits the sum. Example: with SelfGold 1000, gold 500 and time 2, the text
		/// runs 1000→1500 over 2 s, then SelfGold becomes 1500.
		/// </summary>
		public async ETTask SettleSelfGold(long gold, float time)
		{
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = new CancellationTokenSource();
			Tweener tweener = null;
			bool bTure = true;
			double pre = SelfGold;
			cancellationTokenSource.Token.Register(() =>
			{
				tweener?.Kill();
				bTure = false;
				this.SelfGold += gold;
			});
			while (bTure)
			{
				tweener = DOTween.To(() => pre, value => { GoldHelper.SetGold(FuiPAMAN_Main.AllGoldNum_Text, (long)value); pre = value; },
				SelfGold + gold, time);
				await TimerComponent.Instance.WaitAsync((long)(time * 1000), cancellationTokenSource.Token);
				cancellationTokenSource?.Cancel();
				cancellationTokenSource = null;
			}
		}

		/// <summary>
		/// Cancelling the gold source fires the SettleSelfGold callback, which adds its pending
		/// amount. The final assignment then overwrites that sum with the given total.
		/// </summary>
		public void SetFinalGold(long gold)
		{
			this.cancellationTokenSource?.Cancel();
			this.cancellationTokenSource = null;

			MusicSoundComponent.Instance.StopMusic();

			this.cancellationTokenSource_1?.Cancel();
			this.cancellationTokenSource_1 = null;
			StopLight();

			SelfGold = gold;
		}

		/// <summary>
		/// Below the fourth stage, the result is applied by revealing every card through OpenAll,
		/// and that path then reaches OpenAward.
		/// </summary>
		public void SetResult(MP2C_PAMAN_Settle result)
		{
			this.ResultInfo = result;
			if (this.BetStage != EPAMAN_BetStage.Fourth)
			{
				this.OpenAll();
				return;
			}
			// After the fourth stage the hidden cards are shown from the result too.
			for (int i = 0; i < result.Result.Count; i++)
			{
				Item_Cards[i].SetCardContent(result.Result[i]);
			}
			FSMComponent.SetState(FSMComponent.OpenAward_State);
		}

		/// <summary>
		/// The card-type bonus panel and the jackpot list take turns: showing one hides the other.
		/// </summary>
		public void SetCardTypeBonus(bool isshow)
		{
			this.FuiPAMAN_Main.cardTypeBonus.visible = isshow;
			this.FuiPAMAN_Main.JackPot_List.visible = !isshow;
		}

		public void SetWelComeState(EPAMAN_WelcomState state)
		{
			switch (state)
			{
				case EPAMAN_WelcomState.welcome:
					FuiPAMAN_Main.welcome_tip.Visible = true;
					FuiPAMAN_Main.Take_Text.Visible = false;
					FuiPAMAN_Main.welcome_tip.state.selectedIndex = 0;
					FuiPAMAN_Main.welcome_Transition.Play();
					break;
				case EPAMAN_WelcomState.waitTake:
					FuiPAMAN_Main.welcome_tip.Visible = true;
					FuiPAMAN_Main.Take_Text.Visible = false;
					FuiPAMAN_Main.welcome_tip.state.selectedIndex = 1;
					FuiPAMAN_Main.welcome_Transition.Play();
					break;
				case EPAMAN_WelcomState.Take:

					FuiPAMAN_Main.welcome_tip.Visible = false;
					FuiPAMAN_Main.Take_Text.Visible = true;
					break;
				case EPAMAN_WelcomState.AutoTake:
					FuiPAMAN_Main.welcome_tip.Visible = false;
					FuiPAMAN_Main.Take_Text.Visible = true;
					FuiPAMAN_Main.welcome_Transition.Play();
					break;
			}
		}

		/// <summary>
		/// The list gives the number of cards OpenCardBySatge flips at each stage: 3, 2, 1 and 1.
		/// PlayCard indexes it with the stage's integer value minus one, so the stage valued 1
		/// waits for 3 cards.
		/// </summary>
		public void SetButtonState(EPAMAN_GameButtonState state)
		{
			List<int> list = new List<int>()
			{
				3,
				2,
				1,
				1
			};
			switch (state)
			{
				case EPAMAN_GameButtonState.None:
					break;
				case EPAMAN_GameButtonState.Idel:
					this.FuiPAMAN_Main.Btn_bet.enabled = true;
					this.FuiPAMAN_Main.Btn_AllOpen.enabled = false;
					SetOtherButtonState(true);
					break;
				case EPAMAN_GameButtonState.waitResult:
					SetOtherButtonState(false);
					this.FuiPAMAN_Main.Btn_AllOpen.enabled = false;
					this.FuiPAMAN_Main.Btn_bet.enabled = false;
					break;
				case EPAMAN_GameButtonState.PlayCard:
					PlayCard(list[((int)this.BetStage - 1)], FSMComponent.cancellationTokenSource.Token).Coroutine();
					break;
				case EPAMAN_GameButtonState.InGame:
					SetOtherButtonState(false);
					this.FuiPAMAN_Main.Btn_AllOpen.enabled = true;
					this.FuiPAMAN_Main.Btn_bet.enabled = true;
					break;
				case EPAMAN_GameButtonState.AllOpen:
				case EPAMAN_GameButtonState.GameOver:
					SetOtherButtonState(false);

					this.FuiPAMAN_Main.Btn_AllOpen.enabled = false;
					this.FuiPAMAN_Main.Btn_bet.enabled = false;
					break;
				// Score and ScoreOver change Btn_Score but leave Btn_bet as it was.
				case EPAMAN_GameButtonState.Score:
					SetOtherButtonState(false);

					this.FuiPAMAN_Main.Btn_AllOpen.enabled = false;

					this.FuiPAMAN_Main.Btn_Score.enabled = true;
					break;
				case EPAMAN_GameButtonState.ScoreOver:
					SetOtherButtonState(false);

					this.FuiPAMAN_Main.Btn_AllOpen.enabled = false;

					this.FuiPAMAN_Main.Btn_Score.enabled = false;
					break;
				case EPAMAN_GameButtonState.Auto:
					SetOtherButtonState(false);
					this.FuiPAMAN_Main.Btn_AllOpen.enabled = false;
					this.FuiPAMAN_Main.Btn_stop.self.enabled = true;
					break;
				default:
					break;
			}
		}

		public void AddScore(long gold)
		{
			this.SelfGold += gold;
		}

		/// <summary>
		/// Called for each stake placed. It deducts the stake from gold, adds it to the round total
		/// and shows the labels for the stages reached so far.
		/// </summary>
		public void YaFenCallBack(EPAMAN_BetStage stage)
		{
			this.SelfGold -= (this.YaFen);
			this.CurrentAllYaFen += this.YaFen;
			UpdateBonusInfo(stage);
		}

		/// <summary>
		/// Each label gets the stake times its multiplier. Example: a stake of 100 gives 20000,
		/// 8000 and 4000.
		/// </summary>
		public void UpdateJackPotBonus()
		{
			for (int i = 0; i < JackPot_Lables.Count; i++)
			{
				GoldHelper.SetGold(JackPot_Lables[i], YaFen * this.cardBonusBaseRate[i]);
			}
		}

		/// <summary>
		/// The bonus text shows ten times the round's total stake, so two stakes of 100 show 2000.
		/// Bet_Lables below the stage's integer value show the stake, and the rest are hidden.
		/// </summary>
		private void UpdateBonusInfo(EPAMAN_BetStage stage)
		{
			FuiPAMAN_Main.BetBonus_Text.visible = true;
			GoldHelper.SetGold(FuiPAMAN_Main.BetBonus_Text, CurrentAllYaFen * 10);
			for (int i = 0; i < Bet_Lables.Count; i++)
			{
				if (i < (int)stage)
				{
					Bet_Lables[i].visible = true;
					GoldHelper.SetGold(Bet_Lables[i], YaFen);
				}
				else
				{
					Bet_Lables[i].visible = false;
				}
			}
		}

		/// <summary>
		/// Locks the buttons while cards flip. Below the fourth stage in manual play, it waits 500
		/// ms per card (1500 ms for 3 cards) before re-enabling the in-game buttons. That wait is
		/// cancelled with the state machine's token.
		/// </summary>
		private async ETVoid PlayCard(int cardNum, CancellationToken cancellationToken)
		{
			this.SetOtherButtonState(false);
			this.FuiPAMAN_Main.Btn_AllOpen.enabled = false;
			this.FuiPAMAN_Main.Btn_bet.enabled = false;
			if (this.BetStage != EPAMAN_BetStage.Fourth && this.isAutoGame == false)
			{
				await TimerComponent.Instance.WaitAsync(500 * cardNum, cancellationToken);
				SetButtonState(EPAMAN_GameButtonState.InGame);
			}
		}

		/// <summary>
		/// Enabling the side buttons also re-applies the Add/Reduce limits, so a blanket enable
		/// cannot unlock a button that is at the end of the rate table.
		/// </summary>
		private void SetOtherButtonState(bool isEnable)
		{
			this.FuiPAMAN_Main.Btn_shop.enabled = isEnable;
			this.FuiPAMAN_Main.Btn_ChangeJackPotNum.enabled = isEnable;
			this.FuiPAMAN_Main.Btn_Add.enabled = isEnable;
			this.FuiPAMAN_Main.Btn_Reduce.enabled = isEnable;

			if (isEnable)
			{
				RfreshAddOrReduceButtonState();
			}
		}

		/// <summary>
		/// Records the touch id for OnBeginAutoGame. At the start of a round (BetStage 0), a stake
		/// above the gold is lowered to the highest affordable rate, or the broke gift bag opens
		/// when even the lowest rate is too much. In later stages the stake is not lowered, and too
		/// little gold opens the gift bag.
		/// </summary>
		public void OnClickBetButton(EventContext context)
		{
			this.touchId = context.inputEvent.touchId;
			if (FSMComponent.BetStage == 0)
			{
				if (this.YaFen > this.SelfGold)
				{
					if (this.SelfGold < (Card_PAMANHelper.GetRates()[0] as PAMAN_YaFenRateConfig).rate)
					{
						Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
						return;
					}

					FindTargetIndex();

					FSMComponent.SetState(FSMComponent.Bet_State);
				}
				else
				{
					FSMComponent.SetState(FSMComponent.Bet_State);
				}
			}
			else
			{
				if (YaFen > SelfGold)
				{
					Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", false);
					return;
				}
				FSMComponent.SetState(FSMComponent.Bet_State);
			}
		}

		/// <summary>
		/// Cancels the click for the recorded touch so that the long press does not also run the
		/// bet handler, then shows the AI panel.
		/// </summary>
		public void OnBeginAutoGame()
		{
			Stage.inst.CancelClick(touchId);
			SetAiState(true);
		}

		public void SetAiState(bool isShow)
		{
			this.FuiPAMAN_Main.AIControl.selectedIndex = isShow ? 1 : 0;
		}

		/// <summary>
		/// Stores the auto settings, switches the button to Auto and starts the Auto state, then
		/// shows the remaining count.
		/// </summary>
		public void BeginAI(bool UnLimit, int times)
		{
			autoGame_Info.UnLimit = UnLimit;
			autoGame_Info.Times = times;
			SetBeginButtonState(EPAMAN_BeginButtonState.Auto);
			FSMComponent.SetState(FSMComponent.Auto_State);
			RfreshAutoGameInfo();
		}

		public void RfreshAutoGameInfo()
		{
			if (autoGame_Info.UnLimit == true)
			{
				FuiPAMAN_Main.Btn_stop.UnLimitControl.selectedIndex = 0;
			}
			else
			{
				FuiPAMAN_Main.Btn_stop.UnLimitControl.selectedIndex = 1;
				FuiPAMAN_Main.Btn_stop.Ai.text = GoldHelper.ToCommasNumber(autoGame_Info.Times);
			}
		}



		/// <summary>
		/// Swaps in a fresh PAMAN_AutoGame before the Stop state runs, so its Times and UnLimit
		/// values start out as they are when the object is newly created.
		/// </summary>
		public void OnClickStopButton()
		{
			autoGame_Info = new PAMAN_AutoGame();
			FSMComponent.SetState(FSMComponent.Stop_State);
		}

		public void OnClickScoreButton()
		{
			FSMComponent.SetScoreState();
		}

		public void OnClickShopButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.EventSystem.Run("ShowView_Shop");
		}

		public void OnClickSettingButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.EventSystem.Run("ShowView_Setting");
		}

		public void OnClickMenuButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIPAMAN_HelpComponent>().Show();
		}

		public void OnClickChangeJackPotButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			this.FuiPAMAN_Main.JackPot_Chose.visible = true;
		}

		public void OnClickAllOpenButton()
		{
			FSMComponent.SetState(FSMComponent.AllOpen_State);
		}

		public void OnClickReturnButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			InGameToolHelper.LeaveGame(true);
		}

		/// <summary>
		/// Keeps the last rate that is not above SelfGold, so with ascending rates it ends on the
		/// highest affordable one. The config Id is treated as a 1-based position. Example: with
		/// rates 100, 500 and 1000 (Ids 1 to 3) and 700 gold, the index becomes 1. When nothing is
		/// affordable, the index stays as it was.
		/// </summary>
		public void FindTargetIndex()
		{
			int oldCurrentTargetBet = (Card_PAMANHelper.GetRates()[YaFenIndex] as PAMAN_YaFenRateConfig).rate;
            int oldYaFenIndex=YaFenIndex;
			var rates = Card_PAMANHelper.GetRates();
			for (int i = 0; i < rates.Length; i++)
			{
				if((rates[i] as PAMAN_YaFenRateConfig).rate <= SelfGold)
				{
					YaFenIndex=(int)(rates[i] as PAMAN_YaFenRateConfig).Id-1;
				}
			}

			YaFen = (Card_PAMANHelper.GetRates()[YaFenIndex] as PAMAN_YaFenRateConfig).rate;
			Card_PAMANHelper.RequestSwitchBetAsync(yafen, YaFenIndex, oldCurrentTargetBet, oldYaFenIndex).Coroutine();

			RfreshAddOrReduceButtonState();
		}

		public void OnClickAddYaFenButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			// Reads the next rate before moving. The Add button is disabled at the last index,
			// which keeps YaFenIndex + 1 inside the table.
			int unlockLv = (Card_PAMANHelper.GetRates()[YaFenIndex + 1] as PAMAN_YaFenRateConfig).UnlockVipLv;
			if (unlockLv > VIPHelper.GetVipLv())
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.SlotsVipLockTip(PersonalLanguageId.GetPlayerVipLv(unlockLv)));
				return;
			}

			int oldCurrentTargetBet = YaFen;
            int oldYaFenIndex=YaFenIndex;
			YaFenIndex++;
			yafen = (Card_PAMANHelper.GetRates()[YaFenIndex] as PAMAN_YaFenRateConfig).rate;
			Card_PAMANHelper.RequestSwitchBetAsync(yafen, YaFenIndex, oldCurrentTargetBet, oldYaFenIndex).Coroutine();

			RfreshAddOrReduceButtonState();
		}

		public void OnClickReduceYaFenButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			// The Reduce button is disabled at index 0, so the decrement never goes below the
			// first rate.
			int oldCurrentTargetBet = (Card_PAMANHelper.GetRates()[YaFenIndex] as PAMAN_YaFenRateConfig).rate;
            int oldYaFenIndex=YaFenIndex;
			YaFenIndex--;
			yafen = (Card_PAMANHelper.GetRates()[YaFenIndex] as PAMAN_YaFenRateConfig).rate; 
			Card_PAMANHelper.RequestSwitchBetAsync(yafen, YaFenIndex, oldCurrentTargetBet, oldYaFenIndex).Coroutine();

			RfreshAddOrReduceButtonState();
		}

		public void OnClickChatButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIChatComponent>().Show();
		}

		public void RefrshRedDotState(bool isHave)
		{
			FuiPAMAN_Main.Btn_chat.red.selectedIndex = isHave ? 1 : 0;
		}

		public void RefreshRedPackerRedDotState(bool isHaveRedPacker)
        {
			FuiPAMAN_Main.Btn_chat.RedPackerTips.selectedIndex = isHaveRedPacker ? 1 : 0;
        }

		private void OnClickBlockButton()
		{
			this.FuiPAMAN_Main.JackPot_Chose.visible = false;
		}

		public void ChangeJackPotNum(string Num)
		{
			this.FuiPAMAN_Main.JackPotNum_Text.text = Num;
			this.FuiPAMAN_Main.JackPot_Chose.visible = false;
		}

		/// <summary>
		/// Add is disabled at the last rate index and Reduce at index 0. The handlers rely on this
		/// to keep YaFenIndex in range.
		/// </summary>
		private void RfreshAddOrReduceButtonState()
		{
			FuiPAMAN_Main.Btn_Add.enabled = (YaFenIndex == (Card_PAMANHelper.GetRates().Length - 1)) ? false : true;
			FuiPAMAN_Main.Btn_Reduce.enabled = (YaFenIndex == 0) ? false : true;
		}

		/// <summary>
		/// Applies a stake and index together, refreshing the stake text, jackpot labels and
		/// Add/Reduce limits in one step.
		/// </summary>
		public void SetYaFen(int yafen, int index)
		{
			this.YaFen = yafen;
			this.YaFenIndex = index;
			UpdateJackPotBonus();
			RfreshAddOrReduceButtonState();
		}

		public void UpdateMachineBonus(long num)
		{
			GoldHelper.SetGold(FuiPAMAN_Main.MachineBonus_Text, num);
		}

		/// <summary>
		/// Loads the table snapshot into the view: machine bonus, gold, jackpot choice and stake
		/// index. It then sends the switch request with equal old and new values, so the current
		/// stake is reported without changing it.
		/// </summary>
		public void InitMachineInfo(MP2C_TablePAMANInfo info, int index)
		{
			GoldHelper.SetGold(FuiPAMAN_Main.MachineBonus_Text, info.MachineBonus);
			this.SelfGold = info.Gold;
			FuiPAMAN_Main.JackPotNum_Text.text = info.GourdType.ToString();
			this.JackPotChoseComponent.Init(info.GourdType);
			this.YaFenIndex = index;
			SetYaFen();
			Card_PAMANHelper.RequestSwitchBetAsync(yafen, YaFenIndex, yafen, YaFenIndex).Coroutine();
			RfreshAddOrReduceButtonState();
		}

		/// <summary>
		/// Two sets are built per stage. temps receives the card values from PAMAN_Info.Cards, and
		/// temps_2 is flipped. At First, slots 0 and 2 get values while 0, 1 and 2 are flipped. At
		/// Second, 4 gets a value while 3 and 4 are flipped. Cards.Count must not exceed the size
		/// of temps.
		/// </summary>
		public void OpenCardBySatge(EPAMAN_BetStage stage)
		{
			this.BetStage = stage;
			FUIItem_CardComponent[] temps = new FUIItem_CardComponent[0];
			FUIItem_CardComponent[] temps_2 = new FUIItem_CardComponent[0];
			switch (stage)
			{
				case EPAMAN_BetStage.First:
					temps = new FUIItem_CardComponent[] { this.Item_Cards[0], this.Item_Cards[2] };
					temps_2 = new FUIItem_CardComponent[] { this.Item_Cards[0], this.Item_Cards[1], this.Item_Cards[2] };
					break;
				case EPAMAN_BetStage.Second:
					temps = new FUIItem_CardComponent[] { this.Item_Cards[4] };
					temps_2 = new FUIItem_CardComponent[] { this.Item_Cards[3], this.Item_Cards[4] };
					break;
				case EPAMAN_BetStage.Third:
					temps = new FUIItem_CardComponent[] { this.Item_Cards[5] };
					temps_2 = temps;
					break;
				case EPAMAN_BetStage.Fourth:
					temps = new FUIItem_CardComponent[] { this.Item_Cards[6] };
					temps_2 = temps;
					break;
			}

			for (int i = 0; i < Card_PAMANHelper.PAMAN_Info.Cards.Count; i++)
			{
				temps[i].SetCardContent(Card_PAMANHelper.PAMAN_Info.Cards[i]);
			}
			this.OpenCard(temps_2).Coroutine();
			// 翻牌
		}

		/// <summary>
		/// Flips the cards 300 ms apart. In auto play it then waits another 300 ms, sets CanAuto
		/// below the fourth stage and completes AutoGameTcs so the state machine can continue. In
		/// manual play it re-enables the in-game buttons below the fourth stage.
		/// </summary>
		private async ETVoid OpenCard(FUIItem_CardComponent[] items)
		{
			for (int i = 0; i < items.Length; i++)
			{
				items[i].Open();
				MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Fanpai", 1f);
				await TimerComponent.Instance.WaitAsync(300);
			}
			if (this.isAutoGame)
			{
				await TimerComponent.Instance.WaitAsync(300);
				if (this.BetStage != EPAMAN_BetStage.Fourth)
				{
					CanAuto = true;
				}
				this.FSMComponent.AutoGameTcs.TrySetResult();
			}
			else
			{
				if (this.BetStage != EPAMAN_BetStage.Fourth && this.isAutoGame == false)
				{
					SetButtonState(EPAMAN_GameButtonState.InGame);
				}
			}
		}

		/// <summary>
		/// 发牌
		/// </summary>
		public void OpenAll()
		{
			// None marks a full reveal, so later stage checks treat it as different from every
			// betting stage.
			BetStage = EPAMAN_BetStage.None;
			for (int i = 0; i < ResultInfo.Result.Count; i++)
			{
				Item_Cards[i].SetCardContent(ResultInfo.Result[i]);
			}
			OpenAllCard(FSMComponent.cancellationTokenSource.Token).Coroutine();
		}

		/// <summary>
		/// Flips only the cards that are still closed, 300 ms apart, and stops if the state
		/// machine's token is cancelled. After the last card it moves the state machine to
		/// OpenAward.
		/// </summary>
		private async ETVoid OpenAllCard(CancellationToken cancellation)
		{
			for (int i = 0; i < this.Item_Cards.Length; i++)
			{
				if (this.Item_Cards[i].isOpen != true)
				{
					this.Item_Cards[i].Open();
					MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Fanpai", 1f);
					await TimerComponent.Instance.WaitAsync(300, cancellation);
				}
			}
			this.FSMComponent.SetState(this.FSMComponent.OpenAward_State);
		}

		/// <summary>
		/// Reveals only the pig slots, 1 and 3 in Awake's marking, 300 ms apart.
		/// </summary>
		public async ETVoid OpenHideCard()
		{
			for (int i = 0; i < this.Item_Cards.Length; i++)
			{
				if (this.Item_Cards[i].IsPig)
				{
					this.Item_Cards[i].OpenHideCard();
					await TimerComponent.Instance.WaitAsync(300);
				}
			}
		}

		/// <summary>
		/// Collects the positions of result cards whose value is missing from FinalResult and marks
		/// those slots as discarded.
		/// </summary>
		public void SetCardState()
		{
			List<int> list = new List<int>();
			for (int i = 0; i < ResultInfo.Result.Count; i++)
			{
				if (!ResultInfo.FinalResult.Contains(ResultInfo.Result[i]))
				list.Add(ResultInfo.Result.IndexOf(ResultInfo.Result[i]));
			}
			for (int i = 0; i < list.Count; i++)
			{
				Item_Cards[list[i]].SetCardState(EPAWAN_CardState.Discard_State);
			}
		}

		public void SetBetBonusWin(long gold)
		{
			if(gold>0)
			{
                FuiPAMAN_Main.BetBonusWin_Text.visible = true;
				GoldHelper.SetGold(this.FuiPAMAN_Main.BetBonusWin_Text, gold);
			}
		}

		/// <summary>
		/// The index is 1-based, so 1 refers to Item_CardAwardTypes[0]. The same holds for
		/// PlayWinScore, StopWinScore and StopLight(int).
		/// </summary>
		public void SetWinScore(int index, long goldNum)
		{
			this.Item_CardAwardTypes[index - 1].SetWin(goldNum);
		}

		public void PlayWinScore(int index)
		{
			this.Item_CardAwardTypes[index - 1].PlayWin();
		}

		public void StopWinScore(int index)
		{
			this.Item_CardAwardTypes[index - 1].StopAnim();
		}

		public void StopLight(int index)
		{
			this.Item_CardAwardTypes[index - 1].StopLight();
		}

		/// <summary>
		/// Once per second, shows the limited gift bag with its countdown when it can be bought,
		/// and hides it otherwise. The wait takes no token, so after cancellation the loop ends
		/// within about a second.
		/// </summary>
		private async ETVoid TimeChange(long timeStamp, CancellationToken cancellationToken)
		{
			cancellationToken.Register(() =>
			{
				beginCountDown = false;
			});
			while (beginCountDown)
			{
				if (UserInfoComponent.Instance.GetWhetherCanBuyLimitGiftBag())
				{
					FuiPAMAN_Main.GiftBagControl.selectedIndex = 1;
					CountDown(timeStamp);
				}
				else
				{
					FuiPAMAN_Main.GiftBagControl.selectedIndex = 0;
				}
				await TimerComponent.Instance.WaitAsync(1000);
			}
		}

		/// <summary>
		/// Both values are tick counts. A future deadline is shown as hours, minutes and seconds,
		/// so 1 h 2 min 5 s reads "01:02:05". Once the deadline passes, the loop stops and the gift
		/// bag refresh event runs.
		/// </summary>
		private void CountDown(long timeStamp)
		{
			// 当前服务器UTC时间刻度
			var curTimeStamp = Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();

			if (timeStamp > curTimeStamp)
			{
				// 计算倒计时时、分、秒
				var timeS = new DateTime(timeStamp, DateTimeKind.Utc).Subtract(new DateTime(curTimeStamp));
				FuiPAMAN_Main.Btn_LimitGiftBag.text = $"{timeS.Hours:D2}:{timeS.Minutes:D2}:{timeS.Seconds:D2}";
			}
			else
			{
				beginCountDown = false;
				// 倒计时结束刷新
				Game.EventSystem.Run("RefreshLimitGiftBag");
				return;
			}
		}

		/// <summary>
		/// 设置礼包倒计时状态
		/// </summary>
		public void SetGiftBagState()
		{
			// Turns the flag on before starting TimeChange, because that loop exits as soon as it
			// sees the flag false.
			beginCountDown = true;
			cancellationTokenSource_2 = new CancellationTokenSource();
			TimeChange(UserInfoComponent.Instance.UserInfo.LimitTimeGiftBagTimestamp, cancellationTokenSource_2.Token).Coroutine();
		}

		private void RemoveView()
		{
			Game.Scene.GetComponent<FUIComponent>().Remove("PAMAN_Main");
		}

		/// <summary>
		/// Cancels the token sources first, so that pending tweens and waits stop before the view
		/// and child components are removed. After that it disposes the state machine, jackpot
		/// chooser, AI components, the item pools and then each pooled item, and clears the lists.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;

			cancellationTokenSource_1?.Cancel();
			cancellationTokenSource_1 = null;

			cancellationTokenSource_2?.Cancel();
			cancellationTokenSource_2 = null;

			base.Dispose();

			this.RemoveView();

			this.ResultInfo = null;

			this.FSMComponent.cancellationTokenSource?.Cancel();
			this.FSMComponent.cancellationTokenSource = null;
			this.FSMComponent.Dispose();
			this.FSMComponent = null;

			this.JackPotChoseComponent.Dispose();
			this.JackPotChoseComponent = null;

			this.Ai_Component.Dispose();
			this.Ai_Component = null;

			this.PAMAN_AI.Dispose();
			this.PAMAN_AI = null;

			ItemPoolComponent<FUIItem_CardAwardTypeComponent>.DisposePool();
			ItemPoolComponent<FUIItem_CardComponent>.DisposePool();

			for (int i = 0; i < this.Item_CardAwardTypes.Length; i++)
			{
				this.Item_CardAwardTypes[i].Dispose();
			}
			this.Item_CardAwardTypes = null;
			for (int i = 0; i < this.Item_Cards.Length; i++)
			{
				this.Item_Cards[i].Dispose();
			}
			this.Item_Cards = null;
			this.JackPot_Lables.Clear();
			this.JackPot_Lables = null;
			this.Bet_Lables.Clear();
			this.Bet_Lables = null;
			this.cardBonusBaseRate.Clear();
			this.cardBonusBaseRate = null;
		}
	}
}
