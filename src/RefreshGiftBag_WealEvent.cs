/*
 * Registers a handler for the RefreshGiftBag event whose Run body is empty.
 */
using ETModel;

namespace ETHotfix
{
	[Event("RefreshGiftBag")]
	public class RefreshGiftBag_WealEvent : AEvent
	{
		public override void Run()
		{
		}
	}
}
