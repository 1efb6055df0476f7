/*
 * On the "BindFaceBookSuccess" event, calls BindSuccess on the Zeus main view, if that view is in
 * the scene.
 */
using ETModel;

namespace ETHotfix
{
	[Event("BindFaceBookSuccess")]
	public class Zeus_BindFaceBookSuccessEvent : AEvent
	{
		public override void Run()
		{
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.BindSuccess();
            }
        }
	}
}
