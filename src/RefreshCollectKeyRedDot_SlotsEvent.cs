using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// On "DropKey", passes the flag to the in-game tool's collect-key red dot if present.
    /// </summary>
    [Event("DropKey")]
    public class RefreshCollectKeyRedDot_SlotsEvent : AEvent<bool>
    {
        public override void Run(bool isHave)
        {
            Game.Scene.GetComponent<FUIInGameToolComponent>()?.RefreshCollectKeyRedDotState(isHave);
        }
    }
} 
