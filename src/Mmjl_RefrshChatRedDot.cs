/*
 * Forwards the RefrshChatRedDot event's flag to the main view's chat red dot, when that view
 * exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefrshChatRedDot")]
    public class Mmjl_RefrshChatRedDot : AEvent<bool>
    {
        public override void Run(bool isHave)
        {
            Game.Scene.GetComponent<FUIMainViewComponent>()?.RefrshRedDotState(isHave);
        }
    }
}
