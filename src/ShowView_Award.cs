/*
 * Handles two award events. The first shows the award effect window if the scene has one. The
 * second walks each reward group in a message and routes it by source type. Types above 100 are
 * special sources: VIP-up, level-up, or direct user-info refreshes for types from 100001 to
 * 999999. Types at 100 or below with rewards go to the award queue, or to the award effect when
 * the source is DailyFreeGold. Push groups also refresh user info, whatever branch they took.
 */
using ETModel;

namespace ETHotfix
{
    [Event("ShowView_AwardEffect")]
    public class ShowView_AwardEffectEvent : AEvent
    {
        public override void Run()
        {
            // The null-conditional makes this event do nothing when no effect component is
            // attached.
            Game.Scene.GetComponent<FUIAwardEffectComponent>()?.Show();
        }
    }

    [Event("ShowView_Award")]
    public class ShowView_AwardEvent : AEvent<M_Rewardss>
    {
        public override void Run(M_Rewardss rewardss)
        {
            for (var i = 0; i < rewardss.Rewardss.Count; i++)
            {
                // The numeric value of the source type decides the branch. Values 100 and below
                // are ordinary award sources.
                if ((int)rewardss.Rewardss[i].Type > 100)
                {
                    if (rewardss.Rewardss[i].Type == RewardSourceType.Vip)
                    {
                        Game.Scene.GetComponent<FUIVipUpComponent>().ShowInQueue(rewardss.Rewardss[i]);
                        // A VIP group always queues the VIP-up view. The award popup is queued
                        // only when the group also has items.
                        if (rewardss.Rewardss[i].Rewards.Count > 0)
                        {
                            Game.Scene.GetComponent<FUIAwardComponent>().ShowInQueue(rewardss.Rewardss[i]);
                        }
                    }

                    if (rewardss.Rewardss[i].Type == RewardSourceType.Lv)
                    {
                        LvUpHelper.PlayerLvUp(rewardss.Rewardss[i]);
                    }

                    // For example, type 150000 takes this branch and 1000000 does not. Each item
                    // then updates gold by its difference and level or VIP by its final value.
                    if ((int)rewardss.Rewardss[i].Type > 100000 && (int)rewardss.Rewardss[i].Type < 1000000)
                    {
                        for (var a = 0; a < rewardss.Rewardss[i].Rewards.Count; a++)
                        {
                            switch (rewardss.Rewardss[i].Rewards[a].Type)
                            {
                                case EGoodType.EGold:
                                    // Here gold is refreshed with true as the last argument. The
                                    // Push branch below passes false.
                                    UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Gold, rewardss.Rewardss[i].Rewards[a].DiffValue, true);
                                    break;
                                case EGoodType.ELvExp:
                                    UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Lv, rewardss.Rewardss[i].Rewards[a].FinalValue, false);
                                    break;
                                case EGoodType.EVipExp:
                                    UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Vip, rewardss.Rewardss[i].Rewards[a].FinalValue, false);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // Groups with no items are skipped entirely in this branch.
                    if (rewardss.Rewardss[i].Rewards.Count > 0)
                    {
                        if (rewardss.Rewardss[i].Type == RewardSourceType.DailyFreeGold)
                        {
                            Game.Scene.GetComponent<FUIAwardEffectComponent>().RefreshInfo(MessageHelper.Clone(MessageHelper.Clone(rewardss).Rewardss[i]));
                        }
                        else
                        {
                            Game.Scene.GetComponent<FUIAwardComponent>().ShowInQueue(rewardss.Rewardss[i]);
                        }
                    }
                }

                // This check sits outside the if/else above, so a Push group can be handled twice:
                // once there and once here.
                if (rewardss.Rewardss[i].Type == RewardSourceType.Push)
                {
                    for (var a = 0; a < rewardss.Rewardss[i].Rewards.Count; a++)
                    {
                        switch (rewardss.Rewardss[i].Rewards[a].Type)
                        {
                            case EGoodType.EGold:
                                UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Gold, rewardss.Rewardss[i].Rewards[a].DiffValue, false);
                                break;
                            case EGoodType.ELvExp:
                                UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Lv, rewardss.Rewardss[i].Rewards[a].FinalValue, false);
                                break;
                            case EGoodType.EVipExp:
                                UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Vip, rewardss.Rewardss[i].Rewards[a].FinalValue, false);
                                break;
                        }
                    }
                }
            }
        }
    }
}
