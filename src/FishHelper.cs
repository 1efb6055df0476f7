/*
 * Holds shared static state for the fish table: bundle-name properties, a depth map and the
 * IsShowShop flag. It also restores a table from a server snapshot and wraps the fire, lock,
 * speed, hit and acknowledgement messages sent over the scene session. EnterGameAsync expects
 * PlayerComponent, the chat component, FishBgComponent and FishGenerateComponent to be in
 * Game.Scene before it runs. It joins players before it replays games and bullets, which look
 * players up by id. The score and coin helpers choose gold or silver by whether a seat or id
 * belongs to the local player. The big-win helpers map a die type and rate to a yes or no through
 * per-room thresholds.
 */
using DG.Tweening;
using ETModel;
using System.Collections.Generic;
using System.Threading;

namespace ETHotfix
{
    public static class FishHelper
    {
        /// <summary>
        /// These bundle-name properties have no initializer, so each one is null until a caller
        /// assigns it; because they are static, one assignment is seen by every reader.
        /// </summary>
        public static List<string> FishBundleName { get; set; }
        public static List<string> EffectBundleName { get; set; }
        public static List<string> FishExclusiveBossCommingBundleName { get; set; }
        public static List<string> FishInGamePrizeBundleName { get; set; }
        public static string FishPrefabManagerBundleName { get; set; }
        public static string BulletBundleName { get; set; }
        public static string HuoniaogongBulletBundleName { get; set; }
        public static string FishNetBundleName { get; set; }
        public static string CoinBundleName { get; set; }
        public static string ScoreBundleName { get; set; }
        public static string FishBgBundleName { get; set; }
        public static string FishCommingBundleName { get; set; }
        public static string FishBossCommingBundleName { get; set; }
        public static string InGameCannonBundleName { get; set; }
        public static string LockSkillBundleName { get; set; }
        public static string FishCannonRateItemBundleName { get; set; }
        public static string FishCannonRateViewBundleName { get; set; }
        public static string FishInGameToolBundleName { get; set; }
        public static string FishInGameRoomInfoBundleName { get; set; }
        public static string FishInGameGoldenWealthBundleName { get; set; }
        public static string FishGoodsBundleName { get; set; }
        public static string FishAwardBundleName { get; set; }
        public static string FishSpecialBulletBundleName { get; set; }
        public static string FishInGameBossUIName { get; set; }
        /// <summary>
        /// Readonly fixes only the dictionary reference; entries can still be added or removed, and
        /// the dictionary starts empty.
        /// </summary>
        public static readonly Dictionary<int, int> DepthDic = new Dictionary<int, int>();

        /// <summary>
        /// Set by EnterGameAsync from the user's remaining JjjRemainedNum, and stays false until
        /// that path reaches it.
        /// </summary>
        public static bool IsShowShop = false;

        /// <summary>
        /// Cancellation only sets a local flag, which is read once, right after the response passes
        /// its error check. The server call itself is not aborted, and a cancel that comes later in
        /// the restore has no effect. All exceptions are logged and swallowed, so an awaiting
        /// caller cannot tell a failed restore from a finished one.
        /// </summary>
        public static async ETTask EnterGameAsync(CancellationToken cancellationToken)
        {
            bool isCancel = false;
            cancellationToken.Register(() =>
            {
                isCancel = true;
            });
            try
            {
                // The hard cast throws if the reply is of another type, and that exception goes to
                // the catch below.
                M2C_TableFishObjects response = (M2C_TableFishObjects)await SessionComponent.Instance.Session.Call(new C2M_TableFishObjects());
                // On a server error nothing is restored and no component is touched.
                if (response.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("请求C2M_TableFishObjects错误：" + response.Error.ToString());
                    return;
                }

                // A snapshot that arrives after cancellation is discarded before any state is
                // written.
                if (isCancel)
                {
                    return;
                }
                PlayerComponent playerComponent = Game.Scene.GetComponent<PlayerComponent>();
                FUIFishRoomChatComponent fuiFishRoomChatComponent = Game.Scene.GetComponent<FUIFishRoomChatComponent>();
                // Without a PlayerComponent the whole restore is skipped, including the background
                // and the fish lines.
                if (playerComponent != null)
                {
                    // Any count above zero hides the shop, and zero or a negative count shows it;
                    // for example 3 gives IsShowShop false and 0 gives true.
                    if (UserInfoComponent.Instance.UserInfo.JjjRemainedNum > 0)
                    {
                        IsShowShop = false;
                    }
                    else
                    {
                        IsShowShop = true;
                    }
                    // Each seat is joined twice: into PlayerComponent by its Pos, and into the
                    // chat component by the same Pos cast to EPlayerPosition. The game and bullet
                    // loops below depend on these joins being done first.
                    for (int i = 0; i < response.Players.Count; i++)
                    {
                        DeskFishRole deskFishRole = response.Players[i];
                        playerComponent.Join(deskFishRole.Pos, deskFishRole);
                        fuiFishRoomChatComponent.Join((EPlayerPosition)deskFishRole.Pos, deskFishRole.ShowInfo.Id);
                    }

                    //游戏恢复
                    for (int i = 0; i < response.Games.Count; i++)
                    {
                        M_LittleGameMsg gamemsg = response.Games[i];
                        Player player = playerComponent.GetPlayerById(gamemsg.PlayerId);
                        // A game whose PlayerId matches no joined player is dropped.
                        if (player != null)
                        {
                            // Steps 0 and 1 are queued on the player's SmallGameComponent. Any
                            // other step only credits gamemsg.Gold to the score, so a step 2 entry
                            // with Gold 500 adds 500.
                            if (gamemsg.Step == 0 || gamemsg.Step == 1)
                            {
                                player.GetComponent<SmallGameComponent>().AddItem(gamemsg);
                            }
                            else
                            {
                                player.AddScore(gamemsg.Gold);
                            }
                        }
                    }
                    
                    //炮台恢复
                    for (int i = 0; i < response.Bullets.Count; i++)
                    {
                        // A bullet whose RoleId matches no joined player is skipped.
                        playerComponent.GetPlayerById(response.Bullets[i].RoleId)?.InitBullet(response.Bullets[i]);
                    }
                    // The background index comes from the server setting and is applied through
                    // UpdateFishBg(true), not through the animated switch that M2C_BGHandler uses.
                    FishBgComponent fishBgComponent = Game.Scene.GetComponent<FishBgComponent>();
                    if (fishBgComponent != null)
                    {
                        fishBgComponent.bgIndex = response.Setting.Bg;
                        fishBgComponent.UpdateFishBg(true);
                    }
                    // Fish lines are restored last, and only when FishGenerateComponent exists.
                    Game.Scene.GetComponent<FishGenerateComponent>()?.AddFishLines(response.Lines);
                }
            }
            catch (System.Exception e)
            {
                // Work done before a failure stays applied; for example, players already joined
                // remain joined if a later bullet restore throws.
                Log.Error("######################:" + e);
            }
        }

        /// <summary>
        /// Returns gold only when PlayerComponent exists and reports the position as the local
        /// player's; every other case, including a missing component, gives silver.
        /// </summary>
        public static EScoreType GetScoreType(EPlayerPosition pos)
        {
            PlayerComponent playerComponent = Game.Scene.GetComponent<PlayerComponent>();
            if (playerComponent != null)
            {
                if (playerComponent.IsSelf(pos))
                {
                    return EScoreType.gold;
                }
            }
            return EScoreType.silver;
        }
        /// <summary>
        /// Uses the same rule as GetScoreType, but returns the gold_1 and silver_1 variants.
        /// </summary>
        public static EScoreType GetBigFishScoreType(EPlayerPosition pos)
        {
            PlayerComponent playerComponent = Game.Scene.GetComponent<PlayerComponent>();
            if (playerComponent != null)
            {
                if (playerComponent.IsSelf(pos))
                {
                    return EScoreType.gold_1;
                }
            }
            return EScoreType.silver_1;
        }

        /// <summary>
        /// Decides by comparing the killer id with the local user's NPlayerId, so it needs no
        /// PlayerComponent.
        /// </summary>
        public static ECoinType GetCoinType(long killPlyaerId)
        {
            if (killPlyaerId == UserInfoComponent.Instance.UserInfo.NPlayerId)
            {
                return ECoinType.gold;
            }
            return ECoinType.silver;
        }

        /// <summary>
        /// Extension overload that decides by seat position instead of player id, with the same
        /// silver fallback when PlayerComponent is missing.
        /// </summary>
        public static ECoinType GetCoinType(this EPlayerPosition pos)
        {
            PlayerComponent playerComponent = Game.Scene.GetComponent<PlayerComponent>();
            if (playerComponent != null)
            {
                if (playerComponent.IsSelf(pos))
                {
                    return ECoinType.gold;
                }
            }
            return ECoinType.silver;
        }

        /// <summary>
        /// Uses Send rather than Call, like the other senders in this class, so no reply is
        /// awaited.
        /// </summary>
        public static void AutoFire(bool bAuto)
        {
            SessionComponent.Instance.Session.Send(new C2M_Fish_AutoFire() { BAutoFire = bAuto });
        }

        public static void CloseLockFish()
        {
            SessionComponent.Instance.Session.Send(new C2M_Fish_Lock() { NLockFishId = 0, NLockFishType = 0, NLockInsFishID = 0 });
        }

        public static void Speed(bool isOpen)
        {
            SessionComponent.Instance.Session.Send(new C2M_Fish_Speed() { IsOpen = isOpen });
        }

        /// <summary>
        /// An id of 0 is never acknowledged, and nothing is sent for it.
        /// </summary>
        public static void RequestAckAward(long id)
        {
            if (id != 0)
            {
                SessionComponent.Instance.Session.Send(new C2MAP_AwardNotice_Ack() { Id = id });
            }
        }

        /// <summary>
        /// 技能炮 命中
        /// </summary>
        public static void LockHitFish(Fish fish, int pb, int num)
        {
            InfoFish fishInfo = fish.FishInfo;
            var c = new C2M_Fish_Lock_HitFish();
            c.MainFishId = fishInfo.FishInstanceID;
            c.Pb = pb;
            c.Num = num;
            c.AuxiliaryFish.AddRange(GetKillFish(fish));
            SessionComponent.Instance.Session.Send(c);
        }
        /// <summary>
        /// 双倍炮命中
        /// </summary>
        public static void LockHitFish_DoubleCannon(Fish fish, int pb)
        {
            InfoFish fishInfo = fish.FishInfo;
            var c = new C2M_Fish_Tiger_HitFish();
            c.MainFishId = fishInfo.FishInstanceID;
            c.Pb = pb;
            SessionComponent.Instance.Session.Send(c);
        }

        /// <summary>
        /// 范围炮命中
        /// </summary>
        public static void LockHitFish_RangeCannon(Fish fish, int pb, List<long> ids)
        {
            InfoFish fishInfo = fish.FishInfo;
            var c = new C2M_Fish_Dargon_HitFish();
            c.MainFishId = fishInfo.FishInstanceID;
            c.Pb = pb;
            c.HitFish.AddRange(ids);
            SessionComponent.Instance.Session.Send(c);
        }
        
        /// <summary>
        /// Chooses which other active fish are reported with this one, based on fishArrayType and
        /// FishBase.Id. The first matching branch wins, and every other combination returns an
        /// empty list. For example, a KillFish fish with Id 23 collects ids through
        /// GetActiveFishIdsByZhentiangu using its localPosition, while a KillFish fish with Id 10
        /// yields nothing.
        /// </summary>
        public static List<long> GetKillFish(Fish fish)
        {
            InfoFish fishInfo = fish.FishInfo;
            var killType = fishInfo.FishBase.Id;
            var result = new List<long>();
            //死亡效果
            if (fishInfo.FishBase.fishArrayType == (int)EFishArrayType.Compose)
            {
                result.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsByType(fishInfo.FishBase.compose));
            }
            else if (fishInfo.FishBase.fishArrayType == (int)EFishArrayType.KillFish && killType == 24)
            {
                result.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsByJixieniao());
            }
            else if (fishInfo.FishBase.fishArrayType == (int)EFishArrayType.KillFish && killType == 23)
            {
                result.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsByZhentiangu(fish.Transform.localPosition));
            }
            else if (fishInfo.FishBase.fishArrayType == (int)EFishArrayType.fu3_sss && killType == 50)
            {
                result.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsBySSS());
            }
            return result;
        }
        
        public static void LockMode(ELockMode lockMode)
        {
            C2M_Fish_Lock_Skill request = new C2M_Fish_Lock_Skill();
            request.LockMode = (int)lockMode;
            SessionComponent.Instance.Session.Send(request);
        }

        public static void LockSkillFish(long instanceFishId, int LockMode)
        {
            C2M_Fish_Lock_Skill_Fish request = new C2M_Fish_Lock_Skill_Fish();
            request.InstanceFishId = instanceFishId;
            request.LockMode = LockMode;
            SessionComponent.Instance.Session.Send(request);
        }

        /// <summary>
        /// 大赢还是奖杯听音效好 
        /// </summary>
        public static bool GetIsBigWin(EDie_FishType eDie_Fish, long rate)
        {
            if (RoomHelper.CurrentRoomType == ERoomType.Vip || RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                switch (eDie_Fish)
                {
                    case EDie_FishType.XiFangLong: return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 3300 : rate >= 2000;
                    case EDie_FishType.FireLion: return rate >= 1400;
                    case EDie_FishType.Tortoise: return rate >= 1000;
                    case EDie_FishType.BaWangLong: return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 3300 : rate >= 2100;
                    case EDie_FishType.Lion_Brid: return rate >= 1000;
                    case EDie_FishType.GhostShip: return rate >= 1500;
                    case EDie_FishType.Sss: return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 5000 : rate >= 3000;
                    case EDie_FishType.FengHuang: return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 3300 : rate >= 2100;
                }
            }
            else
            {
                switch (eDie_Fish)
                {
                    case EDie_FishType.XiFangLong: return rate >= 1300;
                    case EDie_FishType.FireLion: return rate >= 1000;
                    case EDie_FishType.Tortoise: return rate >= 800;
                    case EDie_FishType.BaWangLong: return rate >= 1300;
                    case EDie_FishType.Lion_Brid: return rate >= 800;
                    case EDie_FishType.GhostShip: return rate >= 1000;
                    case EDie_FishType.FengHuang: return rate >= 1300;
                }
            }
            // Reached by any die type that is not listed in the chosen table.
            return false;
        }
        
        /// <summary>
        /// 火影专用  大赢还是奖杯听音效好 
        /// </summary>
        public static bool GetIsBigWin_Hw(EDie_FishType eDie_Fish, long rate)
        {
            if (RoomHelper.CurrentRoomType == ERoomType.Vip || RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                switch (eDie_Fish)
                {
                    case EDie_FishType.Zombie:
                    case EDie_FishType.Vampire:
                    case EDie_FishType.Bull:
                    case EDie_FishType.LightningDragon:
                        return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 3000 : rate >= 2000;
                    case EDie_FishType.FirePhoenix:
                        return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 2300 : rate >= 1600;
                    case EDie_FishType.FireDragon:
                        return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 1800 : rate >= 1300;
                    case EDie_FishType.BeautyFish:
                        return RoomHelper.CurrentRoomType == ERoomType.Rich ? rate >= 1500 : rate >= 1000;
                }
            }
            else
            {
                switch (eDie_Fish)
                {
                    case EDie_FishType.Zombie:
                    case EDie_FishType.Vampire:
                    case EDie_FishType.Bull:
                    case EDie_FishType.LightningDragon:
                        return rate >= 1500;
                    case EDie_FishType.FirePhoenix:
                        return rate >= 1300;
                    case EDie_FishType.FireDragon:
                        return rate >= 1000;
                    case EDie_FishType.BeautyFish:
                        return rate >= 800;
                }
            }
            return false;
        }
    }
}
