/*
 * When the "Zeus_Shake" event runs, plays the shake effect on the Zeus main view, if that view is
 * in the scene.
 */
using ETModel;

namespace ETHotfix
{
    [Event("Zeus_Shake")]
    public class Zeus_ShakeEvent : AEvent
    {
        public override void Run()
        {
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.PlayShake();
            }
        }
    }
}
