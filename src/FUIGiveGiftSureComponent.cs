using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGiveGiftSureComponentAwakeSystem : AwakeSystem<FUIGiveGiftSureComponent>
	{
		public override void Awake(FUIGiveGiftSureComponent self)
		{
			self.Awake();
		}
	}
	/// <summary>
	/// First confirmation window for gifting gold. The user builds an amount by tapping preset
	/// keypad buttons, and each tap adds a fixed sum. The total is bounded by a sendable amount
	/// derived from the VIP keep-gold limit and the service fee, by the daily remaining allowance
	/// and by a global cap. Init runs from ShowView, recomputes these limits through RefreshInfo
	/// and resets the amount. The main button passes a positive amount on to the second
	/// confirmation window, or first asks the user to set verification questions.
	/// </summary>
	public class FUIGiveGiftSureComponent: Window_OneButton
	{
		/// <summary>
		/// Values are used as controller page indexes for both the tip and the input box.
		/// </summary>
		private enum EKeyBoardControl
		{
			close = 0,
			open = 1
		}
		
		private FUIGiveGiftSure main;
		private List<GButton> KeyBoard_Buttons;
		private long CanSendGold;
		private long remainedGoldNum;
		private long serviceCharge;
		//赠送货币值
		private long GiveNum;
		private M_Role_Base_Info localInfo;

		public void Awake()
		{
			CreateView();
			
			
			main.closeButton.onClick.Add(OnClickCloseButton);
			
			
			KeyBoard_Buttons = new List<GButton>();
			// Only children in the keypad's count group become value buttons. Each button's data
			// is later used as an index into GiveGiftNumList.
			for (int i = 0; i < main.KeyBoard.self.numChildren; i++)
			{
				if (main.KeyBoard.self.GetChildAt(i).group == main.KeyBoard.count)
				{
					GButton button = (GButton)main.KeyBoard.self.GetChildAt(i);
					KeyBoard_Buttons.Add(button);
					button.onClick.Add(OnClickKeyBoardButton);
				}
			}
			
			main.KeyBoard.Btn_Delete.onClick.Add(OnClickDeletButton);
			
			main.KeyBoard.Btn_Sure.onClick.Add(OnClickSureButton);

			// Tapping outside the keypad closes input the same way as its confirm button, keeping
			// the amount entered so far.
			main.Keyboard_block.onClick.Add(OnClickSureButton);
		}

		public void ShowView(M_Role_Base_Info info)
		{
			localInfo = info;
			Init();
			base.Show();
		}

		/// <summary>
		/// The service charge is per mille. Sendable gold is the gold above the VIP keep-gold
		/// limit, minus the fee on that excess. It is zero at VIP 0, at or below the limit, or when
		/// the excess is under the minimum gift plus its fee. For example, NGold 1,300,000,000 with
		/// a limit of 200,000,000 and a fee of 50 gives an excess of 1,100,000,000 and a sendable
		/// amount of 1,045,000,000.
		/// </summary>
		public void RefreshInfo()
		{
			remainedGoldNum = UserInfoComponent.Instance.UserGiveGiftInfo.RemainedGoldNum;
			serviceCharge = UserInfoComponent.Instance.UserGiveGiftInfo.ServiceCharge;
				
			if (VIPHelper.GetVipLv() == 0)
			{
				CanSendGold = 0;
			}
			else
			{	
				if(UserInfoComponent.Instance.UserInfo.NGold <= VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).keepGoldLimit)
				{
					CanSendGold = 0;
				}
				else
				{
					long Gold = UserInfoComponent.Instance.UserInfo.NGold - VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).keepGoldLimit;
					if (Gold < GiveGiftHelper.lowerGiveNum + GiveGiftHelper.lowerGiveNum * serviceCharge / 1000d)
					{
						CanSendGold = 0;
					}
					else
					{
						// The fraction is cut off by the cast to long, so the sendable amount
						// never rounds up.
						CanSendGold = (long)(Gold - Gold * (serviceCharge / 1000d));
					}
				}
			}
		}
		
		private void Init()
		{
			RefreshInfo();
			main.PlayerInfo.text = localInfo.Name + "  (ID:" + localInfo.Id + ")";
			GiveNum = 0;
			main.TipControl.selectedIndex = main.InputBox.selectedIndex = 0;
			main.InputBox.selectedIndex = 0;
			// Shows the per-mille fee as a percent, so 50 displays as "5%".
			main.Service.text = (serviceCharge / 10d) +"%";
			main.CanSendGold.text = GoldHelper.ToBillionNumber(CanSendGold);
			// Player type 2 or VIP above 17 shows an unlimited daily allowance.
			if (UserInfoComponent.Instance.UserInfo.PlayerType == 2 || VIPHelper.GetVipLv() > 17)
			{
				main.DaySendLimit.text = VIPLanguageId.VIP_UnLimited;
			}
			else
			{
				// Clamping changes the field itself, so the keypad's daily check also uses zero
				// instead of a negative remainder.
				if (remainedGoldNum < 0)
				{
					remainedGoldNum = 0;
				}
				main.DaySendLimit.text = GoldHelper.ToBillionNumber(remainedGoldNum) + "/" + GoldHelper.ToBillionNumber(VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).giveGoldLimit);
			}
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			main = FUIGiveGiftSure.CreateInstance();
			main.Name = "GiveGiftSure";
			main.MakeFullScreenAndCenter();
			IsAnim = true;
			Window = main.AddComponent<FUIWindowComponent>();
			fuiComponent.Add(main);
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(main.BaseWindow);
		}

		private void OnClickCloseButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			main.TipControl.selectedIndex = main.InputBox.selectedIndex = (int) EKeyBoardControl.close;
			base.Hide();
		}

		private void OnClickDeletButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			GiveNum = 0;
			main.Gold.text = "";
			main.TipControl.selectedIndex = (int) EKeyBoardControl.close;
		}

		private void OnClickSureButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			main.InputBox.selectedIndex = (int) EKeyBoardControl.close;
		}
		public void OnClickKeyBoardButton(EventContext context)
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();

			VipConfig cfg = VIPHelper.GetVipConfig(VIPHelper.GetVipLv());
			// A non-positive gift limit means this VIP level cannot gift. The first-charge offer
			// opens only if that pack has not been bought.
			if (cfg.giveGoldLimit <= 0)
			{
				if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
				{
					Game.Scene.GetComponent<FUIFirstChargeViewComponent>().ShowWithNoTip();
				}
				
				FUITipComponent.Instance.ShowView(TipLanguageId.VIP1UnLockGiveGift);
				return;
			}
			// The tapped button's data selects the amount, so data 2 adds 1,000,000,000.
			long value = GiveGiftHelper.GiveGiftNumList[System.Convert.ToInt32(((GObject)context.sender).data)];
			
			// Checks the sendable amount, then the daily remainder, then the global cap. A
			// rejected tap leaves the total unchanged. For example, a total of 500,000,000 plus a
			// tap of 1,000,000,000 needs a sendable amount of at least 1,500,000,000.
			if (GiveNum + value > CanSendGold)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.CantLessKeepGold(cfg.keepGoldLimit));
				return;
			}

			// The daily remainder applies only to player type 0 below VIP 18.
			if (UserInfoComponent.Instance.UserInfo.PlayerType == 0 && VIPHelper.GetVipLv() < 18 && GiveNum + value > remainedGoldNum)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.CanSendlimitNoEnough);
				return;
			}

			if (GiveNum + value > GiveGiftHelper.maxGiveGiftNum)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GiveGoldMaxGold);
				return;
			}

			main.TipControl.selectedIndex = (int) EKeyBoardControl.open;
			GiveNum += value;
			main.Gold.text= GoldHelper.ToAbbreviationNumber(GiveNum, true);
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if (GiveNum > 0)
			{
				// Without verification questions set, the dialog's confirm action opens the
				// question setup instead of continuing.
				if (!UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet)
				{
					FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.Dialog_SetVerify, null, () =>
					{
						Game.Scene.GetComponent<FUIQuestionSetComponent>().Show();
					});
				}
				else
				{
					Game.Scene.GetComponent<FUIGiveGiftSecondSureComponent>().ShowView(localInfo, GiveNum);
				}
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GoldFormatWrong);
			}
		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			// Keypad buttons are disposed before the base window is torn down.
			for (int i = 0; i < KeyBoard_Buttons.Count; i++)
			{
				KeyBoard_Buttons[i].Dispose();
			}

			base.Dispose();
			
		}
	}
}
