/*
 * Only 0 to 3 exist, and the later names are aliases: Play equals HaveGet (2), and Ing equals
 * NoOpen (0).
 */
namespace ETHotfix
{
	public enum EGiveGiftState
	{
		NoOpen = 0,
		HaveRefuse,
		HaveGet,
		HavePastTime,
		WaitForOpt = NoOpen,
		Ing = NoOpen,
		Refuse = HaveRefuse,
		Play = HaveGet,
		TimeOut = HavePastTime,
	}
}
