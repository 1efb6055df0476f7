/*
 * Sets which fish instance a player's lock skill targets, then refreshes the lock skill for the
 * given mode. LockFishInstanceId is written first, so RefreshNewLockSkill runs with the new target
 * already in place.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_Lock_Skill_FishHandler : AMHandler<M2C_Fish_Lock_Skill_Fish>
    {
        protected override ETTask Run(Session session, M2C_Fish_Lock_Skill_Fish message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        player.InfoInGameUser.LockFishInstanceId = message.InstanceFishId;
                        player.RefreshNewLockSkill((ELockMode)message.LockMode);
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
