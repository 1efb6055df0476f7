namespace ETHotfix
{
	/// <summary>
	/// The login way the login screens store in LoginSaveInfo.loginSdkType; LoginSdkComponent picks the
	/// [LoginSdk] of the same number, so each value is that of its LoginSdkType.
	/// </summary>
	public enum ELoginServiceType
	{
		Apple = LoginSdkType.Apple,
		Guest = LoginSdkType.GUEST,
		Phone = LoginSdkType.MOBILE,
		Fackbook = LoginSdkType.FACEBOOK,
		Id = LoginSdkType.IDLOGIN,
	}
}
