/*
 * Sends the sign-in and first-gift-bag requests. Each request shows the default waiting overlay,
 * calls the server and hides the overlay again on both the error and success paths.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	public static class WealHelper
	{
		public static async ETVoid RequestSignInAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_Sign_7Day res = (MH2C_Sign_7Day)await SessionComponent.Instance.Session.Call(new C2MH_Sign_7Day() { });
			if (!res.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求C2MH_Sign_7Day失败：{0}", res.Error));
				return;
			}
			Game.EventSystem.Run("HideWaiting");
			UserInfoComponent.Instance.UserInfo.IsSignIn = true;
			// The day counter wraps after seven, so 7 becomes 1 and 3 becomes 4. This runs before
			// State is checked, so it also happens when State reports a repeat sign-in.
			UserInfoComponent.Instance.UserInfo.SignInDays = UserInfoComponent.Instance.UserInfo.SignInDays + 1 > 7 ? 1 : UserInfoComponent.Instance.UserInfo.SignInDays + 1;
			if (res.State == 0)
			{
				Game.Scene.GetComponent<FUIWealComponent>()?.SignInSuccessCallBack();
			}
			if (res.State == 1)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.SignInRepeat);
			}
		}

		public static async ETVoid BuyFirstGiftBag(string PricingPoint)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_GiftBag_Query res = (MH2C_GiftBag_Query)await SessionComponent.Instance.Session.Call(new C2MH_GiftBag_Query() { ProductId = PricingPoint });
			if (res.Error != ErrorCode.ERR_Success) 
			{
				Log.Error("C2MH_GiftBag_Query：" + res.Error);
				Game.EventSystem.Run("HideWaiting");
				return;
			}
			if (res.State == 0)
			{
				// When TestOrder is 0 the purchase goes through ShopHelper's test order. Otherwise
				// Android pays through "Google" and iOS through "Apple", and other platforms do
				// nothing.
				if (WebConfigComponent.Instance.WebConfig.TestOrder == 0)
				{
					ShopHelper.TestOrderAsync(111, PricingPoint).Coroutine();
				}
				else if (Define.IsAndroid)
				{
					Game.Scene.GetComponent<PaySdkComponent>().Pay("Google", PricingPoint);
				}
				else if (Define.IsIos)
				{
					Game.Scene.GetComponent<PaySdkComponent>().Pay("Apple", PricingPoint);
				}

			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.haveBuy);
			}
			// The overlay is hidden right after the payment is started, and also when State says
			// the bag was already bought.
			Game.EventSystem.Run("HideWaiting");
		}
	}
}
