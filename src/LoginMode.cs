namespace ETHotfix
{
	/// <summary>
	/// Login modes sent as M_Login_Info.Opt and used as [LoginSdk] keys: Apple sign-in, guest, and the
	/// fast login that registers a phone account with its verify code (the phone login's SDK).
	/// </summary>
	public enum LoginMode
	{
		AppleID = LoginSdkType.Apple,
		GUEST = LoginSdkType.GUEST,
		FastLogin = LoginSdkType.MOBILE,
	}
}
