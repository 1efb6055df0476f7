/*
 * Passes the RedPacker red-dot flag to InGameRoomInfoComponent when that component exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefrshRedPackerRedDot")]
	public class Fish_RefrshRedPackerRedDot : AEvent<bool>
	{
		public override void Run(bool isHave)
		{
			Game.Scene.GetComponent<InGameRoomInfoComponent>()?.RefreshRedPackerRedDotState(isHave);
		}
	}
}
