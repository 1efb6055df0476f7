/*
 * On a daily-award refresh, updates the card window's tip only for the monthly-card type, and only
 * if the window exists.
 */
namespace ETHotfix
{
	[Event("RefreshDailyAwardTip")]
	public class RefreshDailyAwardTip_MonthlyCardEvent : AEvent<EDailyAward_Type>
	{
		public override void Run(EDailyAward_Type type)
		{
			if (type == EDailyAward_Type.MonthlyCard)
			{
				Game.Scene.GetComponent<FUIMonthlyCardComponent>()?.SetDailyAwardTipState();
			}
		}
	}
}
