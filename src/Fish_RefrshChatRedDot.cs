/*
 * Passes the chat red-dot flag to InGameRoomInfoComponent when that component exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefrshChatRedDot")]
	public class Fish_RefrshChatRedDot : AEvent<bool>
	{
		public override void Run(bool isHave)
		{
			Game.Scene.GetComponent<InGameRoomInfoComponent>()?.RefrshRedDotState(isHave);
		}
	}
}
