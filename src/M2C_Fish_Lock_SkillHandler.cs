/*
 * Records a player's lock mode and then refreshes that player's cannon. The int from the message
 * is cast straight to ELockMode with no range check. The mode is stored before the cannon refresh
 * runs.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_Lock_SkillHandler : AMHandler<M2C_Fish_Lock_Skill>
    {
        protected override ETTask Run(Session session, M2C_Fish_Lock_Skill message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        player.InfoInGameUser.LockMode = (ELockMode)message.LockMode;
                        // Only the exact scene name Fish_Hw_Game picks the Hw state; every other
                        // scene, including other Fish_ scenes, gets SetCannonState_NewBrid.
                        if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
                        {
                            player.CannonShow.GetComponent<UserCanonComponent>().SetCannonState_Hw();
                        }
                        else
                        {
                            player.CannonShow.GetComponent<UserCanonComponent>().SetCannonState_NewBrid();
                        }
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
