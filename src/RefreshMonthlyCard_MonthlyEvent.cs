/*
 * On a card refresh event, runs the card window's purchase-success callback if that window
 * currently exists.
 */
namespace ETHotfix
{
	[Event("RefreshMonthlyCard")]
	public class RefreshMonthlyCard_MonthlyEvent : AEvent
	{
		public override void Run()
		{
			FUIMonthlyCardComponent fuiMonthlyCardComponent = Game.Scene.GetComponent<FUIMonthlyCardComponent>();
			if (fuiMonthlyCardComponent != null)
			{
				fuiMonthlyCardComponent.BuySuccessCallBack();
			}
		}
	}
}
