/*
 * When this event runs, moves an existing other-player component's friend controller to index 1.
 * It does nothing if that component is absent.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 显示 添加好友状态
    /// </summary>
    [Event(EventIdType.RefreshAddFriendState)]
    public class RefreshAddFriendState_OtherEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIOtherPlayerComponent>()?.RefreshAddFriendState();
        }
    }
}
