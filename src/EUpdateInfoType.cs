/*
 * Fields run 0 to 9. WhatsAppno is an alias of the member at 4, and Password is explicitly 9.
 */
namespace ETHotfix
{
	public enum EUpdateInfoType
	{
		None = 0,
		NickName = 1,
		Icon = 2,
		Signature = 3,
		WhatsApp = 4,
		HeadFrame = 5,
		Gold = 6,
		Lv = 7,
		Vip = 8,
		WhatsAppno = WhatsApp,
		Password = 9,
	}
}
