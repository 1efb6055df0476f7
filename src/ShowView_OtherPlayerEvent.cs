/*
 * Opens the other-player window with the event's argument array, whose first element must be an
 * M_Role_Info.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 显示个人信息界面
    /// </summary>
    [Event(ETModel.EventIdType.ShowView_OtherPlayer)]
    public class ShowView_OtherPlayerEvent : AEvent<object[]>
    {
        public override void Run(object[] obj)
        {
            Game.Scene.GetComponent<FUIOtherPlayerComponent>().Show(obj);
        }
    }
}
