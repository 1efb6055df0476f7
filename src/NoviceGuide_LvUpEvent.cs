/*
 * Reacts to a player level-up during the novice guides. If the new level is exactly the NewPlayer
 * limit level, the guide of the current game ends and auto play stops. At any other level, the
 * guide is told about the level-up and may start a skill lesson whose limit level was just
 * reached. The two fishing scenes are told apart by name, and every other scene takes the slots
 * path.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩家升级事件
    /// </summary>
    [Event("NoviceGuide_LvUp")]
    public class NoviceGuide_LvUpEvent : AEvent
    {
        public override void Run()
        {
            if (LvUpHelper.GetPlayerLv() == LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.NewPlayer))
            {
                if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_BNCF_Game" ||
                    Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
                {
                    FishNoviceGuideHelper.SetState(Novice_Fish_State.Fish_Novice_Over);
                    FishNoviceGuideHelper.StopAuto();
                }
                else
                {
                    SlotsNoviceGuideHelper.SetState(Novice_Slots_State.Slots_Novice_Over);
                    Game.EventSystem.Run(EventIdType.NoviceGuide_Slots_StopAuto);
                }
            }
            else
            {
                if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_BNCF_Game" ||
                    Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
                {
                    FishNoviceGuideHelper.LvUp();
                    // Fish_BNCF_Game teaches the lightning lock, and Fish_Hw_Game teaches the
                    // double and range skills.
                    if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_BNCF_Game")
                    {
                        if (LvUpHelper.GetPlayerLv() == LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.LightningCannon_Experience))
                        {
                            FishNoviceGuideHelper.NoviceLightning();
                        }
                    }
                    else
                    {
                        if (LvUpHelper.GetPlayerLv() == LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.DoubleCannon_Experience))
                        {
                            FishNoviceGuideHelper.NoviceDoubleSkill();
                        }

                        // Both checks run, so if the two limit levels were equal, both lessons
                        // would start on the same level-up.
                        if (LvUpHelper.GetPlayerLv() == LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.RangeCannon_Experience))
                        {
                            FishNoviceGuideHelper.NoviceRangeSkill();
                        }
                    }
                }
                else
                {
                    SlotsNoviceGuideHelper.LvUp();
                    // These are equality checks, so each lesson starts only on the level-up that
                    // lands exactly on its limit level.
                    if (LvUpHelper.GetPlayerLv() == LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.SlotsSpeedUp_Novice))
                    {
                        SlotsNoviceGuideHelper.UseSpeedUp();
                    }
                }
            }
        }
    }
}
