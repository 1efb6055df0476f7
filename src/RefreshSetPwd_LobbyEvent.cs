/*
 * On RefreshSetPwd, runs SetUserInfo again so the password red dots follow the given UserInfo's
 * flags.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshSetPwd")]
    public class RefreshSetPwd_LobbyEvent : AEvent<UserInfo>
    {
        public override void Run(UserInfo info)
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.SetUserInfo(info);
        }
    }
}
