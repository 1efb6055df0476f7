namespace ETHotfix
{
	/// <summary>
	/// C2G_Modify_Info.Type: what a profile change is (the numbers of EUpdateInfoType).
	/// </summary>
	public enum ModifyInfoType
	{
		EModifyName = EUpdateInfoType.NickName,
		EModifyPhoto = EUpdateInfoType.Icon,
		EModifySignature = EUpdateInfoType.Signature,
		EModifyWhatsApp = EUpdateInfoType.WhatsApp,
		Ichangeheadframe = EUpdateInfoType.HeadFrame,
	}
}
