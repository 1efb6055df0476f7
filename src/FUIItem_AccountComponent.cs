/*
 * Wraps one row of a saved-account list. The owning login window fills the row through
 * SetDataForPhone or SetDataForID, which store the values, set the label and show the row.
 * Clicking the row sends the stored values back to the scene's phone or ID login component, chosen
 * by Type.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_AccountComponentAwakeSystem : AwakeSystem<FUIItem_AccountComponent>
	{
		public override void Awake(FUIItem_AccountComponent self)
		{
			self.Awake();
		}
	}

	public class FUIItem_AccountComponent : Component
	{
		enum EBgVisibleControl
		{
			Hide, Show
		}
		private FUIItem_Account fuiItem_Account;

		private string countryCode;
		private string accountNum;
		private string pwd;
		public EAccountLoginType Type;

		public void Awake()
		{
			fuiItem_Account = GetParent<FUIItem_Account>();
			fuiItem_Account.self.onClick.Add(OnClickItem);
		}

		/// <summary>
		/// Wraps gObject in a FUIItem_Account under the given parent and reuses its component if
		/// one exists. Otherwise AddComponent creates one, whose awake system hooks the click
		/// handler.
		/// </summary>
		public static FUIItem_AccountComponent Create(GObject gObject, Component parent)
		{
			FUIItem_Account fuiIndex = FUIItem_Account.Create(gObject);
			fuiIndex.Parent = parent;
			FUIItem_AccountComponent child = fuiIndex.GetComponent<FUIItem_AccountComponent>();
			return child ?? fuiIndex.AddComponent<FUIItem_AccountComponent>();
		}
		
		private void OnClickItem()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Any other Type value does nothing.
			if (Type == EAccountLoginType.Phone)
			{
				Game.Scene.GetComponent<FUIPhoneLoginComponent>().SetAccountTextInfo(countryCode, accountNum, pwd);
			}
			else if (Type == EAccountLoginType.ID)
			{
				Game.Scene.GetComponent<FUIIDLoginComponent>().SetAccountTextInfo(accountNum, pwd);
			}
		}

		public void SetVisible(bool IsOpen)
		{
			fuiItem_Account.self.visible = IsOpen;
		}

		public void SetDataForPhone(string accountInfo, string pwd, EAccountLoginType type)
		{
			// Expects "code-number": "86-12345678" gives countryCode "86" and the label "+86
			// 12345678".
			string[] accountInfoArray = accountInfo.Split('-');
			countryCode = accountInfoArray[0];
			accountNum = accountInfoArray[1];
			this.pwd = pwd;
			this.Type = type;
			fuiItem_Account.accountText.text = "+" + countryCode + "  " + accountNum;

			SetVisible(true);
		}
		
		public void SetDataForID(string content, string pwd, EAccountLoginType type)
		{
			accountNum = content;
			this.pwd = pwd;
			this.Type = type;
			fuiItem_Account.accountText.text = accountNum;

			SetVisible(true);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;
			
			base.Dispose();
			// Disposes the wrapped view as well, after the base teardown.
			fuiItem_Account.Dispose();
			fuiItem_Account = null;
		}
	}
}
