/*
 * Passes the framework's awake event for the main FSM component, together with its
 * FUISweetBonanzaMainComponent argument, to that component's own Awake.
 */
using ETModel;
using FairyGUI;
using DG.Tweening;

namespace ETHotfix
{
	#region State

	[ObjectSystem]
	public class SlotsSweetBonanzaMainFSMComponentAwakeSystem : AwakeSystem<SlotsSweetBonanzaMainFSMComponent, FUISweetBonanzaMainComponent>
	{
		public override void Awake(SlotsSweetBonanzaMainFSMComponent self,FUISweetBonanzaMainComponent a)
		{
			self.Awake(a);
		}
	}
	#endregion
}
