/*
 * Hides the waiting indicator and moves reconnection into the "Wait" state.
 */
using ETModel;

namespace ETHotfix
{
	[ReconnectionAttribute("Fail")]
	public class FailState : ReconnectionBase
	{
		public override void EnterState()
		{
			Game.EventSystem.Run("HideWaiting");
			ReconnectionComponent.Excute();
		}
	}
}
