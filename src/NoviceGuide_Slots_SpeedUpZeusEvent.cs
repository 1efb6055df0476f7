/*
 * Answers the "NoviceGuide_Slots_SpeedUp" event by calling Lv_Up on the Zeus main view when that
 * view exists; the bool argument is ignored.
 */
using ETModel;

namespace ETHotfix
{
	[Event("NoviceGuide_Slots_SpeedUp")]
	public class NoviceGuide_Slots_SpeedUpZeusEvent : AEvent<bool>
	{
		public override void Run(bool isShow)
		{
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.Lv_Up();
            }
        }
	}
}
