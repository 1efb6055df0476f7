/*
 * Plays a player's little-game steps on that player's cannon. Step 1 selects an egg by index
 * through JindanShowComponent. Step 2 runs the game by id and index through
 * SmallGameQueueComponent. Any other step, including 0, only writes an info log. Unlike the fish
 * handlers it has no table-entry check, but it does check that PlayerComponent exists.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class MP2C_Sys_LittleGameHandler : AMHandler<MP2C_Sys_LittleGame>
    {
        protected override ETTask Run(Session session, MP2C_Sys_LittleGame message)
        {
            PlayerComponent playerComponent = Game.Scene.GetComponent<PlayerComponent>();
            if (playerComponent != null)
            {
                Player player =  playerComponent.GetPlayerById(message.NPlayerId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        // The restore path in FishHelper.EnterGameAsync uses step numbers
                        // differently: there, steps 0 and 1 go to SmallGameComponent.AddItem. For
                        // example, here Step 2 with Id 5 and Index 1 calls PlaySmallGame(5, 1).
                        if (message.Step == 1)
                        {
                            //选择金蛋
                            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().GetComponent<JindanShowComponent>().otherPlayerSelectJindanByIndex(message.Index);
                        }
                        else if (message.Step == 2)
                        {
                            //小游戏执行
                            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().GetComponent<SmallGameQueueComponent>().PlaySmallGame(message.Id,message.Index);
                        }
                        else
                        {
                            Log.Info("小游戏结束");
                        }
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
