/*
 * Drives the phone-number login window, laid out like the ID window. Awake builds the view, hooks
 * the forgot-password, history and backdrop handlers, and gathers each child in the accountList
 * group as an account item. Saved accounts are "code-number" strings that also key
 * accountAndPwd_Dic; Show splits the first one to pre-fill the form, and each history row splits
 * its own. The one button validates the input, joins the country code and number into that same
 * form, and starts Login on the scene's LoginSdkComponent.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the framework's awake call to the component's own Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIPhoneLoginComponentAwakeSystem : AwakeSystem<FUIPhoneLoginComponent>
	{
		public override void Awake(FUIPhoneLoginComponent self)
		{
			self.Awake();
		}
	}

	public class FUIPhoneLoginComponent : Window_OneButton
	{
		private FUIPhoneLogin fuiPhoneLogin;
		
		private Regex regexAccount;
		private Regex regexPassword;
		private List<FUIItem_AccountComponent> accountItems;

		/// <summary>
		/// Drops the first character of the country-code text, so "+86" gives "86".
		/// </summary>
		public string ConutryCode => fuiPhoneLogin.countryCodeText.text.Substring(1, fuiPhoneLogin.countryCodeText.text.Length - 1);

		public void Awake()
		{
			CreateView();
			
			fuiPhoneLogin.forgetPassWordRichText.onClickLink.Add(OnClickForgotPassword);
			fuiPhoneLogin.historyButton.onClick.Add(OnClickAccountHistoryButton);
			
			// Clicking the backdrop closes the history list.
			fuiPhoneLogin.block.onClick.Add(() => { fuiPhoneLogin.AccountListControl.selectedIndex = 0;});

			// Phone numbers must be 8 to 13 digits; passwords must be 8 to 20 letters, digits or
			// underscores, as matched by \w.
			regexAccount = new Regex("^[0-9]{8,13}$");
			regexPassword = new Regex("^\\w{8,20}$");
			
			accountItems = new List<FUIItem_AccountComponent>();
			for (int index = 0; index < fuiPhoneLogin.self.numChildren; index++)
			{
				if (fuiPhoneLogin.self.GetChildAt(index).group == fuiPhoneLogin.accountList)
				{
					accountItems.Add(FUIItem_AccountComponent.Create(fuiPhoneLogin.self.GetChildAt(index), this));
				}
			}
		}
		
		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			
			fuiPhoneLogin = FUIPhoneLogin.CreateInstance();
			fuiPhoneLogin.Name = "PhoneLogin";
			fuiPhoneLogin.MakeFullScreenAndCenter();
			Window = fuiPhoneLogin.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			
			fuiComponent.Add(fuiPhoneLogin, false);
		}
		
		private bool VerifyFormat(string account, string password)
		{
			if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.RequiredFieldCantEmpty);
				return false;
			}
			
			if (account == password)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneCantEqualPassword);
				return false;
			}
			
			if(!regexAccount.Match(account).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PhoneFormatWrong);
				return false;
			}
			
			if(!regexPassword.Match(password).Success) 
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
				return false;
			}
			
			return true;
		}
		
		public void SetAccountTextInfo(string countryCode, string phoneNum, string pwd)
		{
			// The code "86" selects index 1 of countryCodeControl; any other code selects 0.
			fuiPhoneLogin.countryCodeControl.selectedIndex = countryCode.Equals("86")? 1:0;
			fuiPhoneLogin.inputPhoneNumText.text = phoneNum;

			// Closes the history list once a row has filled the form.
			fuiPhoneLogin.AccountListControl.selectedIndex = 0;

			fuiPhoneLogin.inputPassWordText.text = pwd;
		}
		
		private void OnClickAccountHistoryButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Pressing the button while the list is open only closes it.
			if(fuiPhoneLogin.AccountListControl.selectedIndex == 1) 
			{
				fuiPhoneLogin.AccountListControl.selectedIndex = 0;
				return;
			}
			
			SetAccountListInfo();
			fuiPhoneLogin.AccountListControl.selectedIndex = 1;
		}

		private void SetAccountListInfo()
		{
			PlayerAccountList accountList = Game.Scene.GetComponent<LoginSdkComponent>().playerAccountList;
			// Hides every row first, then fills row i from saved account i, so rows beyond the
			// saved accounts stay hidden.
			for (int i = 0; i < accountItems.Count; i++)
			{
				accountItems[i].SetVisible(false);
			}
			for (int i = 0; i < accountList.accountList.Count; i++)
			{
				accountItems[i].SetDataForPhone(accountList.accountList[i], accountList.accountAndPwd_Dic[accountList.accountList[i]], EAccountLoginType.Phone);
			}
		}

		private void OnClickForgotPassword(EventContext context)
		{
			// Only the "forget" link opens the forgot-password window, and this window hides
			// itself when it does.
			if (context.data.ToString() == "forget")
			{
				Game.EventSystem.Run(EventIdType.ShowView_ForgotPassword);
				Hide();
			}
		}
		
		public override void Show()
		{
			InitInput();
			PlayerAccountList accountList = Game.Scene.GetComponent<LoginSdkComponent>().playerAccountList;
			if (accountList.accountList.Count > 0)
			{
				// "86-12345678" splits into "86" and "12345678", while the full string stays the
				// key for the password lookup.
				string[] accountInfoArray = accountList.accountList[0].Split('-');
				string conutryCode = accountInfoArray[0];
				string acount = accountInfoArray[1];
				
				SetAccountTextInfo(conutryCode, acount, accountList.accountAndPwd_Dic[accountList.accountList[0]]);
			}
			base.Show();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;
			
			// Base teardown runs first, then the items are disposed and the list dropped; a second
			// call returns at the IsDisposed check.
			base.Dispose();

			for (int i = 0; i < accountItems.Count; i++)
			{
				accountItems[i].Dispose();
			}
			
			accountItems.Clear();
			accountItems = null;
		}
		
		private void InitInput()
		{
			fuiPhoneLogin.inputPhoneNumText.text = "";
			fuiPhoneLogin.inputPassWordText.text = "";
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiPhoneLogin.BaseWindow);
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if(VerifyFormat(fuiPhoneLogin.inputPhoneNumText.text, fuiPhoneLogin.inputPassWordText.text))
			{
				LoginSaveInfo account = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
				// Stored as "code-number", the same form that Show and the history rows split on
				// '-'.
				account.account = ConutryCode + "-" + fuiPhoneLogin.inputPhoneNumText.text;
				account.pwd = fuiPhoneLogin.inputPassWordText.text;
				account.loginSdkType = (int)ELoginServiceType.Phone;
				
				Game.Scene.GetComponent<LoginSdkComponent>().Login().Coroutine();
			}
		}
	}
}
