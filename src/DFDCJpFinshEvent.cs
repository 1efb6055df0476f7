/*
 * Moves the DFDC main state machine into its jackpot-finish state, doing nothing when no main
 * component exists.
 */
using ETModel;

namespace ETHotfix
{
	[Event("DFDCJpFinsh")]
	class DFDCJpFinshEvent: AEvent
	{
		public override void Run()
		{
			var fsmComponent = Game.Scene.GetComponent<FUIDFDCMainComponent>()?.FSMComponent;
			if (fsmComponent == null) return;
			
			fsmComponent.SetState(fsmComponent.JPGameFinish_State);
		}
	}
}
