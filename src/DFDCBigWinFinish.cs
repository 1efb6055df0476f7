/*
 * Completes the pending big-win wait so the scroll-finish state can resume.
 */
using ETModel;

namespace ETHotfix
{
	[Event("DFDCBigWinFinish")]
	public class DFDCBigWinFinish: AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIDFDCMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
		}
	}
}
