/*
 * Drives a login-by-numeric-ID window. Awake builds the view, hooks the history, backdrop and
 * forgot-password handlers, and wraps each child of the view in the accountList group as an
 * account item. The history button toggles AccountListControl between 0 (closed) and 1 (open),
 * refilling the items from the saved ID list before opening; clicking an item calls back into
 * SetAccountTextInfo. Show clears the inputs and pre-fills the first saved ID, and the one button
 * validates the input and starts Login on the scene's LoginSdkComponent.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ETModel;
using FairyGUI;


namespace ETHotfix
{
	/// <summary>
	/// Forwards the framework's awake call to the component's own Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIIDLoginComponentAwakeSystem : AwakeSystem<FUIIDLoginComponent>
	{
		public override void Awake(FUIIDLoginComponent self)
		{
			self.Awake();
		}
	}

	public class FUIIDLoginComponent : Window_OneButton
	{
		private FUIIDLogin fuiIDLogin;

		private Regex regexAccount;
		private Regex regexPassword;
		private List<FUIItem_AccountComponent> accountItems;

		public void Awake()
		{
			CreateView();
			
			fuiIDLogin.historyButton.onClick.Add(OnClickAccountHistoryButton);
			
			// Clicking the backdrop closes the history list.
			fuiIDLogin.block.onClick.Add(() => { fuiIDLogin.AccountListControl.selectedIndex = 0;});

			// IDs must be 8 to 10 digits.
			regexAccount = new Regex("^[0-9]{8,10}$");
			regexPassword = new Regex("^((?=.*\\d)(?=.*[a-zA-Z]).{8,20})|((?=.*[a-zA-Z]).{8,20})$");
			
			accountItems = new List<FUIItem_AccountComponent>();
			// Items are found by group membership, so the view's layout fixes how many history
			// rows exist.
			for (int index = 0; index < fuiIDLogin.self.numChildren; index++)
			{
				if (fuiIDLogin.self.GetChildAt(index).group == fuiIDLogin.accountList)
				{
					// Passing this as the parent attaches each item's wrapper to this component.
					accountItems.Add(FUIItem_AccountComponent.Create(fuiIDLogin.self.GetChildAt(index), this));
				}
			}
			
			fuiIDLogin.forgetPassWordRichText.onClickLink.Add(OnClickFindPwdButton);
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiIDLogin.BaseWindow);
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

			fuiIDLogin = FUIIDLogin.CreateInstance();
			fuiIDLogin.Name = "IDLogin";
			fuiIDLogin.MakeFullScreenAndCenter();
			Window = fuiIDLogin.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			
			fuiComponent.Add(fuiIDLogin, false);
		}

		public void OnClickFindPwdButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Input made only of whitespace counts as empty.
			if (string.IsNullOrWhiteSpace(fuiIDLogin.inputIDNumText.text.Trim()))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PleaseInputId);
				return;
			}
			
			// The trimmed text is parsed as a 64-bit number for the verify-info request.
			QuestionHelper.RequestVerifyInfoAsync(Convert.ToInt64(fuiIDLogin.inputIDNumText.text.Trim())).Coroutine();
		}
		
		private bool VerifyFormat(string account, string password)
		{
			if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(password))
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.RequiredFieldCantEmpty);
				return false;
			}
			
			// Rejects a password equal to the ID before any pattern check runs.
			if (account == password)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.IDCantEqualPwd);
				return false;
			}
			
			if(!regexAccount.Match(account).Success)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.LoginIDFormatWorng);
				return false;
			}
			
			if(!regexPassword.Match(password).Success) 
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
				return false;
			}
			
			return true;
		}
		
		public void SetAccountTextInfo(string idNum, string pwd)
		{
			fuiIDLogin.inputIDNumText.text = idNum;
			// Closes the history list once a row has filled the form.
			fuiIDLogin.AccountListControl.selectedIndex = 0;
			fuiIDLogin.inputPassWordText.text = pwd;
		}
		
		private void OnClickAccountHistoryButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Pressing the button while the list is open only closes it.
			if(fuiIDLogin.AccountListControl.selectedIndex == 1) 
			{
				fuiIDLogin.AccountListControl.selectedIndex = 0;
				return;
			}
			
			SetAccountListInfo();
			fuiIDLogin.AccountListControl.selectedIndex = 1;
		}
		
		private void SetAccountListInfo()
		{
			PlayerIDList accountList = Game.Scene.GetComponent<LoginSdkComponent>().playerIDList;
			for (int i = 0; i < accountItems.Count; i++)
			{
				// Hides every slot first, so slots beyond the saved IDs stay hidden.
				accountItems[i].SetVisible(false);
			}
			for (int i = 0; i < accountList.idList.Count; i++)
			{
				// Slot i shows saved ID i with its password from idAndPwd_Dic, so the saved list
				// is expected to fit within the collected slots.
				accountItems[i].SetDataForID(accountList.idList[i], accountList.idAndPwd_Dic[accountList.idList[i]], EAccountLoginType.ID);
			}
		}
		
		public override void Show()
		{
			InitInput();
			PlayerIDList accountList = Game.Scene.GetComponent<LoginSdkComponent>().playerIDList;
			if (accountList.idList.Count > 0)
			{
				// Pre-fills the first saved ID after InitInput has cleared the fields.
				SetAccountTextInfo(accountList.idList[0], accountList.idAndPwd_Dic[accountList.idList[0]]);
			}
			base.Show();
		}
		
		public void ResetPwdCallBack(long accountId, string pwd)
		{
			fuiIDLogin.inputIDNumText.text = accountId.ToString();
			fuiIDLogin.inputPassWordText.text = pwd;

			// Calls the base Show directly, skipping this class's override. This keeps the passed
			// ID and password from being cleared or replaced by the first saved entry.
			base.Show();
		}

		private void InitInput()
		{
			fuiIDLogin.inputIDNumText.text = "";
			fuiIDLogin.inputPassWordText.text = "";
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;
			
			// Base teardown runs first, then the items are disposed and the list dropped. The
			// IsDisposed check makes a second call do nothing.
			base.Dispose();

			for (int i = 0; i < accountItems.Count; i++)
			{
				accountItems[i].Dispose();
			}
			
			accountItems.Clear();
			accountItems = null;
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			if(VerifyFormat(fuiIDLogin.inputIDNumText.text, fuiIDLogin.inputPassWordText.text))
			{
				LoginSaveInfo account = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
				account.account = fuiIDLogin.inputIDNumText.text;
				account.pwd = fuiIDLogin.inputPassWordText.text;
				// Records the ID login type in the shared LoginSaveInfo before Login is started.
				account.loginSdkType = (int)ELoginServiceType.Id;
				
				Game.Scene.GetComponent<LoginSdkComponent>().Login().Coroutine();
			}
		}
	}
}
