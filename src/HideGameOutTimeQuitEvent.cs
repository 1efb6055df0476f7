/*
 * Hides the quit-game prompt if its dialog exists, then hides the arrow on the local player's
 * cannon.
 */
using ETModel;

namespace ETHotfix
{
	[Event("HideGameOutTimeQuit")]
	public class HideGameOutTimeQuitEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUITransparentDialogComponent>()?.HideQuitGame();

			EPlayerPosition pos = Game.Scene.GetComponent<PlayerComponent>().SelfPos;
			Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().HideArrow();

		}
	}
}
