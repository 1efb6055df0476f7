/*
 * Passes the new blacklist state to the other-player component, if one exists, which updates both
 * its controller and its stored info.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 黑名单刷新 
    /// </summary>
    [Event(EventIdType.RefreshBlackList)]
    public class RefreshBlackList_OtherEvent : AEvent<int>
    {
        public override void Run(int state)
        {
            Game.Scene.GetComponent<FUIOtherPlayerComponent>()?.RefreshBalckState(state);
        }
    }
}
