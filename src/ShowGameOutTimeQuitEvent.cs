/*
 * Shows the quit-game tip if the transparent dialog component exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event("ShowGameOutTimeQuit")]
	public class ShowGameOutTimeQuitEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUITransparentDialogComponent>()?.QuitGameTip();
		}

    }

}
