/*
 * Validates a new nickname typed into the name-setting window and, if it passes, hides the window
 * and sends an EModifyName request through PersonalDetailsHelper. Awake builds the view and
 * compiles the nickname pattern. Show clears the input and picks the free or paid caption from
 * ModifyNameRemainedNum. OnOneButtonClick runs its checks in a fixed order and stops at the first
 * failing one with a tip. Free renames go straight to the server, while paid ones first ask for
 * confirmation.
 */
using System.Text.RegularExpressions;
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public class FUINameSettingComponent : Window_OneButton
	{
		private FUINameSetting fuiNameSetting;
		private Regex regexNickName;
		
		public void Awake()
		{
			CreateView();
			fuiNameSetting.TipsText.text = DialogLanguageId.ChangNameTip;
			// The pattern accepts two to twelve word characters and nothing else: "ab" and
			// "player_01" match, while "a" and "a b" do not.
			regexNickName = new Regex(@"^\w{2,12}$");
		}
		
		private void CreateView()
		{
			FUIComponent FuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiNameSetting = FUINameSetting.CreateInstance();
			fuiNameSetting.Name = "NameSetting";
			fuiNameSetting.MakeFullScreenAndCenter();
			Window = fuiNameSetting.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			FuiComponent.Add(fuiNameSetting,false);
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Empty or all-blank input is caught here, before the pattern check, so it gets its
			// own tip.
			if (string.IsNullOrWhiteSpace(fuiNameSetting.NameInput.text))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.NameContainWhiteSpace);
				return;
			}
			
			var match = regexNickName.Match(fuiNameSetting.NameInput.text);
			if (!match.Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.ChangeNameFromatWrong);
				return;
			}

			if (fuiNameSetting.NameInput.text.Equals(UserInfoComponent.Instance.UserInfo.SName))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.NameHaveBeUse);
				return;
			}
			
			if (PersonalDetailsHelper.IsHaveMaskWord(fuiNameSetting.NameInput.text))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.NameContainMaskWord);
				return;
			}

			// With no free renames left, a balance below 5000000000 gold blocks the change before
			// any dialog opens.
			if (UserInfoComponent.Instance.UserInfo.ModifyNameRemainedNum <= 0 && UserInfoComponent.Instance.UserInfo.NGold < 5000000000L)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GoldNoEnough);
				return;
			}

			if (UserInfoComponent.Instance.UserInfo.ModifyNameRemainedNum > 0)
			{
				Hide();
				PersonalDetailsHelper.RequestUpdateUserInfoAsync( new C2G_Modify_Info
				{
					Type = (long) ModifyInfoType.EModifyName,
					Value = fuiNameSetting.NameInput.text
				}).Coroutine();
				
			}
			else
			{
				// The confirm callback reads NameInput.text when the player confirms, not when the
				// button was clicked.
				FUIDialogComponent.Instance.ShowCancelSure(
					DialogLanguageId.SureChangeNameTip,
					null,
					() => {
						Hide();
						PersonalDetailsHelper.RequestUpdateUserInfoAsync( new C2G_Modify_Info
							{
								Type = (long) ModifyInfoType.EModifyName,
								Value = fuiNameSetting.NameInput.text
							}).Coroutine();
					}
				);
			}
		}

		public override void Show()
		{
			fuiNameSetting.NameInput.text = "";
			if (UserInfoComponent.Instance.UserInfo.ModifyNameRemainedNum > 0)
			{
				fuiNameSetting.topText.text = DialogLanguageId.ChangNameFree;
			}
			else
			{
				fuiNameSetting.topText.text = DialogLanguageId.ChangNameCostGold;
			}
			base.Show();
		}
		
		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiNameSetting.BaseWindow);
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
		}
		
	}
}
