/*
 * Turns the server's fish-death notices for one player into score and effects, and sends that
 * player's hit requests. FishDie picks one of two handlers by the scene name read in Awake. Each
 * handler looks up the main fish by id. If that fish is no longer active, the summed gold goes
 * straight to the player. Otherwise the fish is flagged as dying before recycle, and the work goes
 * to a component on that fish, chosen by the fish base id or by the message's FishType. Delayed
 * coin effects run as coroutines on a CoroutineManager that Awake adds and Dispose stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class HandleFishComponent : Component
    {
        /// <summary>
        /// The owning Player; its PlayerPosition is the seat passed to every death effect below.
        /// </summary>
        private Player player;
        /// <summary>
        /// Set again at the start of each death handler; GetListFishInfos reads it, so those
        /// handlers must assign it before building fish lists.
        /// </summary>
        private FishComponent fishComponent;
        /// <summary>
        /// Runs the NotifyLuckyFishDie coroutines, so their delays continue after the handler that
        /// started them returns.
        /// </summary>
        private CoroutineManager coroutineManager;

        /// <summary>
        /// Read once in Awake; both the scene routing in FishDie and the SSS boss branch compare
        /// against this cached value.
        /// </summary>
        private string CurrentScene;

        public void Awake()
        {
            this.player = this.GetParent<Player>();
            // The coroutine host is added to the component's GameObject, and Dispose stops
            // everything it runs.
            this.coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
            this.CurrentScene = Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene;
        }

        /// <summary>
        /// 收到死亡的鱼消息
        /// </summary>
        /// <param name="info">死亡的鱼的信息.</param>
        public void FishDie(M2C_FishDie info)
        {
            // Only the exact name "Fish_Hw_Game" takes the Hw path; any other value, null
            // included, goes to FishDie_Common.
            if (this.CurrentScene == "Fish_Hw_Game")
            {
                this.FishDie_Hw(info);
                return;
            }

            this.FishDie_Common(info);
        }

        /// <summary>
        /// 请求打死鱼
        /// </summary>
        /// <param name="fish"></param>
        /// <param name="bulletId"></param>
        public void RequestHitFish(Fish fish, int bulletId)
        {
            // The request carries the main fish instance id, the bullet, the account id of this
            // player and the extra fish ids from FishHelper.GetKillFish, sent in one message.
            InfoFish fishInfo = fish.FishInfo;
            C2M_HitFish c2MHitFish = new C2M_HitFish();
            c2MHitFish.MainFishId = fishInfo.FishInstanceID;
            c2MHitFish.BulletId = bulletId;
            c2MHitFish.RoleId = player.InfoInGameUser.PlayerData.AccountID;
            // AddRange appends to the message's AuxiliaryFish list, so whatever GetKillFish
            // returns for this fish goes out with the hit.
            c2MHitFish.AuxiliaryFish.AddRange(FishHelper.GetKillFish(fish));
            SessionComponent.Instance.Session.Send(c2MHitFish);
        }

        #region 处理100炮鱼死亡
        /// <summary>
        /// 死亡通知 鱼含有0价值
        /// </summary>
        /// <param name="info">Info.</param>
        public void FishDie_Hw(M2C_FishDie info)
        {
            
            // Refreshed here because GetListFishInfos, called from several branches below, reads
            // this field.
            fishComponent = Game.Scene.GetComponent<FishComponent>();
            long gold = info.SumGold;

            // A MainFishId of 0 means no main fish; only the electromagnetic cannon case at the
            // end of the method is handled then, and any other FishType does nothing.
            if (info.MainFishId != 0) // 主要的鱼被打死
            {
                Fish mainFish = fishComponent.GetActiveFish(info.MainFishId);
                // When the fish is already gone, the full SumGold is credited at once and no death
                // effect plays.
                if (mainFish == null) // 有可能已经被回收了  这时候会没有八爪鱼
                {
                    player.AddScore(gold);
                    return;
                }
                
                // Set before dispatch so the fish is treated as a death rather than a plain
                // recycle; GetListFishInfos sets the same flag on listed fish.
                mainFish.IsDieBeforeRecycle = true;

                // Ids are split by range: below 14 common, 14 to 17 big fish, 20 to 31 whirlwind,
                // 32 to 40 lightning, and everything else (18, 19, 41 and up) falls to the switch.
                // For example, id 25 goes to WhirlWindFishComponent.
                if (mainFish.FishInfo.FishBase.Id < 14)
                {
                    (mainFish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, gold, false);
                }
                else if (mainFish.FishInfo.FishBase.Id < 18)//18,19是boss鱼
                {
                    // Ids 14 through 17 land here; the comparison excludes 18 and 19, which fall
                    // to the switch.
                    mainFish.GetComponent<BigFishComponent>().FishDie(player.PlayerPosition, gold, false);
                }
                // 漩涡对鱼 前端只做显示
                else if (mainFish.FishInfo.FishBase.Id > 19 && mainFish.FishInfo.FishBase.Id < 32)
                {
                    // GetListFishInfos returns only the listed fish still active, each paired with
                    // its own gold.
                    mainFish.GetComponent<WhirlWindFishComponent>().FishDie(player.PlayerPosition,
                        MessageHelper.Clone(info), GetListFishInfos(info));
                }
                // 闪电对鱼 前端只做显示
                else if (mainFish.FishInfo.FishBase.Id > 31 && mainFish.FishInfo.FishBase.Id < 41)
                {
                    mainFish.GetComponent<LightningFishComponent>().FishDie(player.PlayerPosition,
                        MessageHelper.Clone(info), GetListFishInfos(info));
                }
                else
                {
                    // An id that matches no case gets no effect, beyond the IsDieBeforeRecycle
                    // flag already set.
                    switch (mainFish.FishInfo.FishBase.Id)
                    {
                        case (long)FormationFishType.GoldenDrum: // 通炸
                            mainFish.GetComponent<HugeFishComponent>().FishDie(player.PlayerPosition,
                                gold, false);
                            break;
                        case (long)FormationFishType.GoldenWhale: // 金色鲸鱼
                            mainFish.GetComponent<GoldenWhaleFishComponent>().FishDie(player.PlayerPosition,
                                gold, info.Pb1B1, (long)info.AwardNoticeId, info.PlayerId);
                            break;

                        case (long)FormationFishType.BombCrab: // 炸弹蟹
                            mainFish.GetComponent<BombCrabFishComponent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.BlackPearl: // 黑珍珠
                            mainFish.GetComponent<ThunderFishComponent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info), GetListFishInfos(info));
                            break;
                        case (long)FormationFishType.BroachCannon: // 穿甲炮
                            mainFish.GetComponent<BroachCannonFishComonent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.ElectromagneticFish: // 电磁鱼
                            mainFish.GetComponent<DianCiFishComponent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;

                        case (long)FormationFishType.VampireBatFish: // 吸血蝙蝠
                            mainFish.GetComponent<VampireFishComponent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.FirePhoenixFish: // 火凤凰
                            mainFish.GetComponent<FirePhoenixFishComponent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.ZombieFish: // 僵尸
                            mainFish.GetComponent<ZombieFishComponent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.BullFish: // 公牛
                            mainFish.GetComponent<BullFishComponent>().FishDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.BeautyPeopleFish: // 美女鱼
                            mainFish.GetComponent<BeautyPeopleFishComponent>().FishDie(
                                player.PlayerPosition, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        
                        // Ids 100 and 110 are matched as literal values, and both dragon
                        // components are driven through a method named FireDragonDie.
                        case 100:
                            mainFish.GetComponent<Hw_FireDragonFishComponent>().FireDragonDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        
                        case 110:
                            mainFish.GetComponent<Hw_LightningDragonFishComponent>().FireDragonDie(player.PlayerPosition,
                                MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        
                        case (long)FormationFishType.GoldenWealthFish: // 财神到
                            // With ?. a fish that lacks GoldenWealthFish_HwComponent is skipped
                            // silently instead of throwing.
                            mainFish.GetComponent<GoldenWealthFish_HwComponent>()?.GoldenWealthDie(player.PlayerPosition, MessageHelper.Clone<M2C_FishDie>(info));
                            break;
                    }
                }

                return;
            }

            // With no main fish, an electromagnetic FishType plays the effect on this player's
            // cannon, passing the total gold and the still-active listed fish.
            if (info.FishType == (int)FishUiInfoType.Electromagnetic)
            {
                // The chain runs from the scene cannon registry to this seat's cannon, then its
                // CannonShow, then UserCanonComponent.
                var canonComponent = Game.Scene.GetComponent<InGameCannonComponent>().
                    GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().
                    GetComponent<UserCanonComponent>();
                canonComponent.DianCiCannonComponent.PlayDianCiCannon(gold, GetListFishInfos(info), info.AwardNoticeId, info.PlayerId);
            }
        }
        #endregion

        #region 处理300炮鱼死亡
        /// <summary>
        /// 死亡通知 鱼含有0价值
        /// </summary>
        /// <param name="info">Info.</param>
        public void FishDie_Common(M2C_FishDie info)
        {
            // selfPlayerPos is read once and passed to every effect, so all coins and animations
            // fly to this player's seat.
            fishComponent = Game.Scene.GetComponent<FishComponent>();
            EPlayerPosition selfPlayerPos = player.PlayerPosition;
            long gold = info.SumGold;

            if (info.MainFishId != 0) // 主要的鱼被打死
            {
                Fish mainFish = fishComponent.GetActiveFish(info.MainFishId);
                // As in the Hw handler, a missing main fish credits SumGold directly and ends
                // processing.
                if (mainFish == null) // 有可能已经被回收了  这时候会没有八爪鱼
                {
                    player.AddScore(gold);
                    return;
                }

                mainFish.IsDieBeforeRecycle = true;
                // The death burst, coin display style and camera shake come from integer fields on
                // the fish base, cast to enums. They apply to every active main fish, before the
                // FishType branches.
                EDieBoomEffectType _dieBoomEffectType = (EDieBoomEffectType)mainFish.FishInfo.FishBase.dieBoomEffect;
                ECoinShowType eCoinShowType = (ECoinShowType)mainFish.FishInfo.FishBase.coinShowType;
                E_ShakeCamera_Type eShakeCamera_Type = (E_ShakeCamera_Type)mainFish.FishInfo.FishBase.shakeCameraType;
                player.GetComponent<ShowFishDieBoomEffectComponent>().ShowEffect(mainFish.EffectPos, _dieBoomEffectType);
                // A shake type of None skips the camera shake.
                if (eShakeCamera_Type != E_ShakeCamera_Type.None)
                {
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(eShakeCamera_Type);
                }

                // The branches below are chosen by FishType, the weapon or mode that made the
                // kill, not by the fish id. Only the final else looks at the id.
                if (info.FishType == (int)EGunType.Gun_500)
                {
                    // 金玉那一笔
                    PlayGoods(info, mainFish.EffectPos);
                    // Within the Gun_500 mode, the two peacock and phoenix bosses use their own
                    // death components; other fish take the normal death path.
                    if (mainFish.FishInfo.FishBase.Id == (long) FormationFishType.GoldenPeacockBoss) //金玉
                    {
                        mainFish.GetComponent<JinyingFishComponent>().JinYingFishDie(selfPlayerPos, gold, info.Pb1B1, 
                            true);
                    }
                    else if (mainFish.FishInfo.FishBase.Id == (long) FormationFishType.GoldenPheonixBoss) // 金凤凰
                    {
                        mainFish.GetComponent<JinfenghuangFishComponent>().JinFengHuangDie(mainFish, gold,
                            selfPlayerPos, info.Pb1B1, eCoinShowType);
                    }
                    else
                    {
                        // 死亡的是直属于炮台的鱼（鱼有主动的行为）
                        NotifyFishDie(mainFish, gold,
                            selfPlayerPos, info.Pb1B1, eCoinShowType, info.PlayerId);
                    }
                }
                else if (info.FishType == (int)EGunType.GuaGuaKa)
                {
                    // A scratch-card kill runs the normal death, then queues a card game on this
                    // cannon, starting from the fish's current world position.
                    NotifyFishDie(mainFish, gold,
                        selfPlayerPos, info.Pb1B1, eCoinShowType, info.PlayerId);
                    Game.Scene.GetComponent<InGameCannonComponent>().
                        GetInGameCannon(selfPlayerPos).GetComponent<CannonShow>().
                            GetComponent<SmallGameQueueComponent>().AddSmallGameItem(new SmallGameItemInfo()
                        {
                            pos = selfPlayerPos,
                            type = ESmallGameItemType.GuaGuaKa,
                            obj = info.Ka.Game,
                            startPos = mainFish.Transform.position
                        });
                }
                // 打鱼，积分鱼 or 拉霸
                else if (info.FishType == (int)EGunType.Gun_Points2)
                {
                    // Each listed fish is settled with its own gold. For example, with Fishes {A:
                    // 100, B: 300} and SumGold 400, A plays its lucky score as 100 of 400. If B is
                    // no longer active, 300 is added at once. The main fish itself is handled only
                    // if it is in the list.
                    foreach (var fishDieGoldPair in info.Fishes)
                    {
                        Fish fish = fishComponent.GetActiveFish(fishDieGoldPair.Id);
                        if (fish != null)
                        {
                            // A coroutine per fish, so each one's 1.6 s coin delay runs on its
                            // own.
                            coroutineManager.StartCoroutine(NotifyLuckyFishDie(fish, fishDieGoldPair.Gold, info.SumGold,
                                selfPlayerPos, info.Pb1B1, eCoinShowType, info.PlayerId));
                        }
                        else // 有可能Fish已经被回收，但是金币还是会以特效的方式加到自己身上
                        {
                            // When a listed fish is already gone, that fish's own Gold is
                            // credited directly.
                            player.AddScore(fishDieGoldPair.Gold);
                        }
                    }
                }
                else if (info.FishType == (int)EGunType.Zhenjinxianfa)
                {
                    // The KingFishComponent gets the still-active listed fish, the total gold and
                    // the award notice id.
                    mainFish.GetComponent<KingFishComponent>().KingFishDie(
                        selfPlayerPos, GetListFishInfos(info), gold, info.AwardNoticeId, 
                        info.PlayerId, info.Pb1B1);
                }
                else
                {
                    // Ids 23, 24 and 21 find their component by reflection: the fish base
                    // classType string is prefixed with the ETHotfix namespace and cast to the
                    // matching base component type.
                    if (mainFish.FishInfo.FishBase.Id == 23)
                    {
			            ((mainFish.GetComponent(Type.GetType("ETHotfix." + mainFish.FishInfo.FishBase.classType)) as ZhenTianGuFishBaseComponent)).
			                ZhenTianGuDie(selfPlayerPos, GetListFishInfos(info), 
			                MessageHelper.Clone(info) as M2C_FishDie);
			            // Each of these special ids returns early, so the boss switch below is
			            // never reached for them.
			            return;
                    }
                    if (mainFish.FishInfo.FishBase.Id == 24)
                    {
			            ((mainFish.GetComponent(Type.GetType("ETHotfix." + mainFish.FishInfo.FishBase.classType)) as JixieniaoFishBaseComponent)).
			                JiXieNiaoDie(selfPlayerPos, GetListFishInfos(info), 
			                MessageHelper.Clone(info) as M2C_FishDie);
                        return;
                    }
                    if (mainFish.FishInfo.FishBase.Id == 21)
                    {
                        // If the message carries a Yumao payload, the reward is queued on this
                        // cannon's YumaoShowComponent, starting at the fish collider position, and
                        // the dying flag is cleared again. Without it, the rainbow phoenix
                        // component plays the death.
                        if (info.Yumao!=null)
                        {
                            //添加鱼毛到队列中
                            mainFish.IsDieBeforeRecycle = false;
                            var cannonShow = Game.Scene.GetComponent<InGameCannonComponent>().
                                GetInGameCannon(selfPlayerPos).GetComponent<CannonShow>();
                            var yumaoShow = cannonShow.GetComponent<YumaoShowComponent>();
                            var yuamoInfo = new YumaoInfo()
                            {
                                yuMaoJinDan = info.Yumao,
                                pos = selfPlayerPos,
                                pb =info.Pb1B1,
                                startWroldPos = mainFish.ColliderPos
                            };
                            yumaoShow.AddYumao(yuamoInfo);

                        }
                        else
                        {
                            var component = mainFish.GetComponent(Type.GetType("ETHotfix." + mainFish.FishInfo.FishBase.classType)) as CaihongfenghuangFishBaseComponent;
                            component.CaiHongFengHuangDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                        }
                        return;
                    }
                    // 死亡直接依附鱼的鱼
                    switch (mainFish.FishInfo.FishBase.Id)
                    {
                        // The SSS boss uses SSSFishComponent in the "Fish_SSS_Game" scene and
                        // New_SSSFishComponent elsewhere. The two variants differ only in the
                        // component used and in whether the fish list is passed.
                        case (long)FormationFishType.InvasionSSSBoss: // sss鱼
                            
                            // 需要播放看一下谁需要加炮
                            if (this.CurrentScene == "Fish_SSS_Game")
                            {
                                // An Ss payload means a pillar drop. The start position comes from
                                // the award type, the fish visual is switched to the new type and
                                // state first, and the drop plays from this cannon with the award
                                // gold and the killer id.
                                if (info.Ss != null)
                                {
                                    mainFish.IsDieBeforeRecycle = false;
                                    var cannonShow = Game.Scene.GetComponent<InGameCannonComponent>().
                                        GetInGameCannon(selfPlayerPos).GetComponent<CannonShow>();
                                    Vector3 startPos = mainFish.GetComponent<SSSFishComponent>()
                                            .GetZhuZiPos((ESssAwardType) info.Ss.Type);

                                    // 怕出现什么问题 立刻把鱼的显示改为已经变化的样子
                                    mainFish.GetComponent<SSSFishComponent>()
                                        .UpdateMove(info.Ss.Type, info.Ss.State);

                                    cannonShow.GetComponent<SSSShowComponent>().PlayDrop(new ZhuZiInfo()
                                    {
                                        pos = selfPlayerPos,
                                        startWroldPos = startPos,
                                        type = (ESssAwardType) info.Ss.Type,
                                        AwardGold = info.Ss.Gold,
                                        AwardNoticeId = info.AwardNoticeId,
                                        KillPlayerId = info.PlayerId
                                    });
                                }
                                else
                                {
                                    mainFish.GetComponent<SSSFishComponent>().SSSFishDie(selfPlayerPos, 
                                        GetListFishInfos(info), 
                                        MessageHelper.Clone(info) as M2C_FishDie);
                                }
                            } 
                            else
                            {
                                // Same flow as above, but on New_SSSFishComponent; its SSSFishDie
                                // takes only the message, with no fish list.
                                if (info.Ss != null)
                                {
                                    mainFish.IsDieBeforeRecycle = false;
                                    var cannonShow = Game.Scene.GetComponent<InGameCannonComponent>().
                                        GetInGameCannon(selfPlayerPos).GetComponent<CannonShow>();
                                    Vector3 startPos = mainFish.GetComponent<New_SSSFishComponent>()
                                            .GetZhuZiPos((ESssAwardType) info.Ss.Type);

                                    // 怕出现什么问题 立刻把鱼的显示改为已经变化的样子
                                    mainFish.GetComponent<New_SSSFishComponent>()
                                        .UpdateMove(info.Ss.Type, info.Ss.State);

                                    cannonShow.GetComponent<SSSShowComponent>().PlayDrop(new ZhuZiInfo()
                                    {
                                        pos = selfPlayerPos,
                                        startWroldPos = startPos,
                                        type = (ESssAwardType) info.Ss.Type,
                                        AwardGold = info.Ss.Gold,
                                        AwardNoticeId = info.AwardNoticeId,
                                        KillPlayerId = info.PlayerId
                                    });
                                }
                                else
                                {
                                    mainFish.GetComponent<New_SSSFishComponent>().SSSFishDie(selfPlayerPos, 
                                        MessageHelper.Clone(info) as M2C_FishDie);
                                }
                            }
                            break;
                        // Each boss case returns quietly when the fish lacks the expected
                        // component; otherwise it passes the seat and the message to that
                        // component's death method.
                        case (long)FormationFishType.XiFangLongBoss:
                            var xfl = mainFish.GetComponent<XiFangLongFishComponent>();
                            if (xfl == null) return;
                            xfl.XiFangLongDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.FireDragonBoss:
                            FireDragonFishComponent fireDragon =
                                mainFish.GetComponent<FireDragonFishComponent>();
                            if (fireDragon == null) return;
                            fireDragon.FireDragonDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.LightningDragonBoss:
                            LightningDragonFishComponent lightningDragon =
                                mainFish.GetComponent<LightningDragonFishComponent>();
                            if (lightningDragon == null) return;
                            lightningDragon.LightningDragonDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.FireLionBoss:
                            FireLionFishComponent fireLion = mainFish.GetComponent<FireLionFishComponent>();
                            if (fireLion == null) return;
                            fireLion.FireLionDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.TortoiseBoss:
                            TortoiseFishComponent tortoiseFish = mainFish.GetComponent<TortoiseFishComponent>();
                            if (tortoiseFish == null) return;
                            tortoiseFish.TortoiseDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.BaWangLongBoss:
                            BaWangLongFishComponent bawanglong = mainFish.GetComponent<BaWangLongFishComponent>();
                            if (bawanglong == null) return;
                            bawanglong.BaWangLongDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.LionDanceBossCome:
                            LionBridComponent lionBrid = mainFish.GetComponent<LionBridComponent>();
                            if (lionBrid == null) return;
                            lionBrid.LionBridDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.GhostShipBoss:
                            GhostShipFishComponent ghostShip = mainFish.GetComponent<GhostShipFishComponent>();
                            if (ghostShip == null) return;
                            ghostShip.GhostShipDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                        case (long)FormationFishType.GoldenWealthFish:
                            mainFish.GetComponent<GoldenWealthFishComponent>()?.GoldenWealthDie(selfPlayerPos, MessageHelper.Clone(info) as M2C_FishDie);
                            break;
                    }
                }
            }
            // 火凤凰
            else if (info.FishType == (int)EGunType.FirePhoenix)
            {
                Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(
                    selfPlayerPos).GetComponent<CannonShow>().
                    GetComponent<HuoniaoShowComponent>().PlayHuoNiaoGong(gold,
                        GetListFishInfos(info), info.AwardNoticeId, info.PlayerId);
                
            }
        }
        #endregion
        
        // 拾取商品
        private void PlayGoods(M2C_FishDie info, Vector3 from)
        {
            // An empty item list plays nothing.
            if(info.Items.count <= 0) return;
            Game.Scene.GetComponent<ShowGoodsItemsComponent>()
                .Play(from, player.PlayerPosition, info.Items);
        }

        // 处理死亡特效和掉虫子
        private void NotifyFishDie(Fish fish, long gold, EPlayerPosition pos, int pb, 
            ECoinShowType eCoinShowType, long killPlayerId)
        {
            // A null fish is ignored, so no death and no coins.
            if (fish == null) return;
            
            // The fish death runs first, then coins only for fish whose coinType is not none. The
            // fish's coinNum sets how many coins fly to the seat.
            fish.FishDie(killPlayerId);
            var fishBase = fish.FishInfo.FishBase;
            // 只有几种鱼会周期性的掉虫子
            if (fishBase.coinType != (int)ECoinType.none)
            {
                player.GetComponent<ShowCoinAndScoreComponent>()
                    .PlayForNormalFish(FishHelper.GetCoinType(killPlayerId), 
                        fish.Transform.position, pos, gold, fishBase.coinNum, 
                        pb, eCoinShowType);
            }
        }

        /// <summary>
        /// The sequence is fish death, then the lucky score effect, a 1.6 s wait, the coins, and
        /// last the score. For a fish whose coinType is none, the death plays but no effect or
        /// score is added here.
        /// </summary>
        private IEnumerator NotifyLuckyFishDie(Fish fish, long gold, long sumGold,
            EPlayerPosition pos, int pb, ECoinShowType eCoinShowType, long killPlayerId)
        {
            if (fish == null) yield break;
            var fishBase = fish.FishInfo.FishBase;
            fish.FishDie(killPlayerId);
            // 只有几种鱼会周期性的掉虫子
            if (fishBase.coinType != (int)ECoinType.none)
            {
                // Captured before the wait so the coins start from where the fish died, even if it
                // moves or is recycled during the delay.
                Vector3 fishEffectPos = fish.Transform.position ;
                Vector3 targetPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().PlayerCoinTarget[pos];
                int coinNum = fishBase.coinNum;
                var coinType = FishHelper.GetCoinType(killPlayerId);
                // 放飞特效
                var scoreType = (EScoreType) (coinType == ECoinType.silver ? 1 : 2);
                Game.Scene.GetComponent<LuckyScoreComponent>().GetScore(
                    scoreType).Play(fishEffectPos,gold, sumGold);
                yield return new WaitForSeconds(1.6f);
                player.GetComponent<ShowCoinAndScoreComponent>().CreateCoin(coinNum, 
                    coinType, fishEffectPos, targetPos, ECoinFromType.None);
                // Each fish adds its own gold, so the listed fish together add the total.
                player.GetComponent<ShowCoinAndScoreComponent>().AddScore(
                    pos, gold,pb, killPlayerId, eCoinShowType);
            }
        }
        
        /// <summary>
        /// Builds the fish-and-gold list that multi-fish effects use. Ids whose fish is no longer
        /// active are skipped, so the list can be shorter than info.Fishes. An empty Fishes gives
        /// an empty list.
        /// </summary>
        private List<SpecialFishInfo> GetListFishInfos(M2C_FishDie info)
        {
            List<SpecialFishInfo> fishList = new List<SpecialFishInfo>();
            foreach (var fishDieGold in info.Fishes)
            {
                Fish fish = fishComponent.GetActiveFish(fishDieGold.Id);

                if (fish != null)
                {
                    // Each collected fish is flagged as dying before recycle, the same as the main
                    // fish.
                    fish.IsDieBeforeRecycle = true;
                    fishList.Add(new SpecialFishInfo() {fish = fish, gold = fishDieGold.Gold});
                }
            }

            return fishList;
        }

        public override void Dispose()
        {
            // A second Dispose returns early, so coroutines are stopped only once.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            
            // Stops any pending NotifyLuckyFishDie coroutine so it does not add score after
            // disposal.
            coroutineManager.StopAllCoroutines();
        }
    }
}
