using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// On "RefrshChatRedDot", passes the flag to the in-game tool's chat red dot if present.
    /// </summary>
    [Event("RefrshChatRedDot")]
    public class RefreshChatRedDot_SlotsEvent : AEvent<bool>
    {
        public override void Run(bool isHave)
        {
            Game.Scene.GetComponent<FUIInGameToolComponent>()?.RefrshRedDotState(isHave);
        }
    }
}
