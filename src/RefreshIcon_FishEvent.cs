/*
 * Refreshes the local player's info from the event's UserInfo.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefreshIcon")]
	public class RefreshIcon_FishEvent : AEvent<UserInfo>
	{
		public override void Run(UserInfo info)
		{
			Game.Scene.GetComponent<PlayerComponent>()?.Self.UpdateSelfInfo(info);
		}
	}
}
