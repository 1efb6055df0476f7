/*
 * Lets the player enter a WhatsApp number and saves it with an EModifyWhatsApp request through
 * PersonalDetailsHelper. Show clears the input each time the window opens, so the stored number is
 * never pre-filled.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWhatsAppSettingComponentAwakeSystem : AwakeSystem<FUIWhatsAppSettingComponent>
	{
		public override void Awake(FUIWhatsAppSettingComponent self)
		{
			self.Awake();
		}
	}

	public class FUIWhatsAppSettingComponent : Window_OneButton
	{
		private FUIWhatsAppSetting fuiWhatsAppSetting;
		
		public void Awake()
		{
			CreateView();
		}
		
		private void CreateView()
		{
			FUIComponent FuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiWhatsAppSetting = FUIWhatsAppSetting.CreateInstance();
			fuiWhatsAppSetting.Name = "WhatsAppSetting";
			fuiWhatsAppSetting.MakeFullScreenAndCenter();
			Window = fuiWhatsAppSetting.AddComponent<FUIWindowComponent>();
			IsAnim = true;
			FuiComponent.Add(fuiWhatsAppSetting,false);
		}

		public override void Show()
		{
			fuiWhatsAppSetting.WhatsAppInput.text = "";
			base.Show();
		}

		public override void OnOneButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// Input identical to the stored number closes the window without sending a request.
			if (fuiWhatsAppSetting.WhatsAppInput.text ==
			    UserInfoComponent.Instance.UserInfo.WhatsAppNum)
			{
				Hide();
				return;
			}

			// The window hides before the request is sent. Any other text, including an empty one,
			// is passed as is.
			Hide();
			PersonalDetailsHelper.RequestUpdateUserInfoAsync(new C2G_Modify_Info
			{
				Type = (long) ModifyInfoType.EModifyWhatsApp,
				Value = fuiWhatsAppSetting.WhatsAppInput.text
			}).Coroutine();
		}

		public override void SetBaseWindow()
		{
			SetBaseWindow(fuiWhatsAppSetting.BaseWindow);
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
