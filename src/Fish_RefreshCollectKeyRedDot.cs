/*
 * Passes the DropKey flag to the collect-key red dot when InGameRoomInfoComponent exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event("DropKey")]
	public class Fish_RefreshCollectKeyRedDot : AEvent<bool>
	{
		public override void Run(bool isHave)
		{
			Game.Scene.GetComponent<InGameRoomInfoComponent>()?.RefrshCollectKeyRedDotState(isHave);
		}
	}
}
