namespace ETHotfix
{
	/// <summary>
	/// What a phone verify code is asked for (C2R_Phone_Sign.Type): 1 registers (FUIRegisterAccountComponent), 2 binds a phone (FUIBindPhoneComponent), 3 finds a password.
	/// </summary>
	public enum EVerifyServiceType
	{
		FindPassword = 3,
	}
}
