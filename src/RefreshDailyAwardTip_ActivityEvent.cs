/*
 * On a daily award update for GoldenWealth, calls the activity window's DailyAwardGetCallBack if
 * the window exists. Other award types are ignored.
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 刷新每日奖励是否可领取状态
	/// </summary>
	[Event(EventIdTypeConstHotfix.RefreshDailyAwardTip)]
	public class RefreshDailyAwardTip_ActivityEvent: AEvent<EDailyAward_Type>
	{
		public override void Run(EDailyAward_Type type)
		{
			if (type == EDailyAward_Type.GoldenWealth)
			{
				Game.Scene.GetComponent<FUIActivityComponent>()?.DailyAwardGetCallBack();
			}
		}
	}
}
