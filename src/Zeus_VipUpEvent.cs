/*
 * On each "VipUp" event, calls Vip_Up on the Zeus main view while that view is present in the
 * scene.
 */
using ETModel;

namespace ETHotfix
{
	[Event("VipUp")]
	public class Zeus_VipUpEvent : AEvent
	{
		public override void Run()
		{
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.Vip_Up();
            }
        }
	}
}
