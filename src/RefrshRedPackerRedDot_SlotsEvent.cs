using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// On "RefrshRedPackerRedDot", passes the flag to the in-game tool's red-packet dot if present.
    /// </summary>
    [Event("RefrshRedPackerRedDot")]
    public class RefrshRedPackerRedDot_SlotsEvent : AEvent<bool>
    {
        public override void Run(bool isHave)
        {
            Game.Scene.GetComponent<FUIInGameToolComponent>()?.RefreshRedPackerRedDotState(isHave);
        }
    }
}
