/*
 * Passes the RefrshRedPackerRedDot flag to the main view's red packet dot, when that view exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefrshRedPackerRedDot")]
    public class Mmjl_RefrshRedPackerRedDot : AEvent<bool>
    {
        public override void Run(bool isHave)
        {
            Game.Scene.GetComponent<FUIMainViewComponent>()?.RefreshRedPackerRedDotState(isHave);
        }
    }
}
