    /*
     * On a RefreshGold event, passes the current user info to the room window if one exists.
     */
    using ETModel;


namespace ETHotfix
{
    [Event(EventIdType.RefreshGold)]
    public class RefreshGold_RoomEvent : AEvent<long,bool>
    {
        public override void Run(long goldNum,bool isFromTable)
        {
            Game.Scene.GetComponent<FUIRoomComponent>()?.AddGold(UserInfoComponent.Instance.UserInfo);
        }
    }
}
