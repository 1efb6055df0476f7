/*
 * When the "NoviceGuide_Slots_StopAuto" event runs, stops auto play on the Zeus main view if that
 * view is present in the scene.
 */
using ETModel;

namespace ETHotfix
{
	[Event("NoviceGuide_Slots_StopAuto")]
	public class NoviceGuide_Slots_StopAutoZeusEvent : AEvent
	{
		public override void Run()
		{
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.StopAuto();
            }
        }
	}
}
