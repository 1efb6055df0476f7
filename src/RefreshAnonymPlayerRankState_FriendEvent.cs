/*
 * Passes updated player info to the friend view's RefreshList unless the current scene is a game
 * entity scene.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshAnonymPlayerRankState")]
    public class RefreshAnonymPlayerRankState_FriendEvent : AEvent<M_Role_Base_Info>
    {
        public override void Run(M_Role_Base_Info info)
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
            {
                Game.Scene.GetComponent<FUIFriendComponent>()?.RefreshList(info);
            }
        }
    }
}
