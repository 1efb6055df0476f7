/*
 * On each "LvUp" event, calls Lv_Up on the Zeus main view while that view exists in the scene.
 */
using ETModel;

namespace ETHotfix
{
	[Event("LvUp")]
    public class Zeus_LvUpEvent : AEvent
	{
		public override void Run()
		{
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.Lv_Up();
            }
        }
	}
}
