/*
 * Two async calls to the server that bind a phone or a Facebook account, plus a one-way request
 * for a phone verification code. On success they update the shared UserInfoComponent, show a tip,
 * refresh any open bind windows and raise UI events. Both async calls hide the waiting overlay on
 * either outcome. Only RequestBindPhoneAsync also shows that overlay itself.
 */
using System;
using ETModel;

namespace ETHotfix
{
	public static class BindHelper
	{
		//C2G_Binding_Phone
		public static async ETVoid RequestBindPhoneAsync(string phoneNum, string passWord,string verificationCode)
		{

			// The overlay is shown before the call and hidden on both the error path and the
			// success path.
			Game.EventSystem.Run("ShowWaitingDefault");
			G2C_Binding_Phone g2C_Binding_Phone = (G2C_Binding_Phone) await SessionComponent.Instance.Session.Call(new C2G_Binding_Phone() {StrPhone = phoneNum, Mima = passWord, Yanzhengma = verificationCode});
			// On a nonzero Error the code logs it and returns without a tip, so the bind window
			// stays open with its inputs kept.
			if (!g2C_Binding_Phone.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error($"G2C_Binding_Phone：{g2C_Binding_Phone.Error}");
				return;
			}
			FUITipComponent.Instance.ShowView(TipLanguageId.BindSuccess);
			Game.Scene.GetComponent<FUIBindPhoneComponent>().Hide();
			// The stored phone is the full string built by the caller, country code included.
			UserInfoComponent.Instance.UserInfo.Phone = phoneNum;
			Game.EventSystem.Run("HideWaiting");
			// The reward window opens only when the reply carries a Rewards list.
			if (g2C_Binding_Phone.Rewards != null)
			{
				Game.EventSystem.Run("ShowView_Award", g2C_Binding_Phone.Rewards);
			}
		}

		public static async ETTask<int> BindFaceBook(string id)
		{
			// No waiting overlay is shown here, yet both paths send HideWaiting.
			MH2C_BindFacebook g2C_Binding_Phone = (MH2C_BindFacebook) await SessionComponent.Instance.Session.Call(new C2MH_BindFacebook() { FacebookId = id });
			if (!g2C_Binding_Phone.Error.Equals(0))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error($"请求MH2C_BindFacebook失败：{g2C_Binding_Phone.Error}");
				return g2C_Binding_Phone.Error;
			}
			// State is read and returned only when Error is zero.
			Game.EventSystem.Run("HideWaiting");
			if (g2C_Binding_Phone.State == 0)
			{
				UserInfoComponent.Instance.UserInfo.IsBindingFacebook = true;
				FUITipComponent.Instance.ShowView(TipLanguageId.BindSuccess);
				Game.Scene.GetComponent<FUIBindFaceBookComponent>()?.SetData();
				Game.Scene.GetComponent<FUIPersonalDetailsComponent>()?.SetBindFaceBookState();
				Game.EventSystem.Run("BindFaceBookSuccess");
				if (g2C_Binding_Phone.Rewards != null)
				{
					Game.EventSystem.Run("ShowView_Award", g2C_Binding_Phone.Rewards);
				}
			}
			// The caller gets the nonzero Error, or State when Error is zero. The success UI runs
			// only when State is 0.
			return (int)g2C_Binding_Phone.State;
		}
		
		//C2G_Phone_Sign
		public static void RequestVerifyCodeAsync(string phoneNum, int type)
		{
			// Send is fire-and-forget, and no reply is handled here.
			SessionComponent.Instance.Session.Send(new C2G_Phone_Sign() {PhoneNum = phoneNum, Type = type,DeviceId = DeviceHelper.GetDeviceId()});
		}
	}
}
