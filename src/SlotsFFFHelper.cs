/*
 * Client logic for a 5-column, 3-row slot game. It requests table, free-game and reconnect state
 * through the session and hands the replies to FUIFFFMainComponent. It also evaluates a 15-symbol
 * spin locally: Calculate turns the row-ordered spin into a column-ordered finalResult, expands
 * gold Fa symbols, scans nine fixed paylines in both directions, collects winning cells and ShiZhi
 * positions, and sets the free-game count. GetLineGetMultiply, GetMaxMultiplyItem,
 * GetCalculateCard and GetMultiply then price those index lists. Bet tiers come from
 * FFFEnumDefine.GetConfigs, matched either by rate or by unlock level.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class SlotsFFFHelper
    {
        #region 风风风小游戏

        /// <summary>
        /// Nine paylines given as positions in finalResult, where a position is column * 3 + row.
        /// The first three lines run straight along rows 1, 0 and 2; the rest bend, e.g. {0, 4, 8,
        /// 10, 12} visits rows 0, 1, 2, 1, 0. Calculate keys each win by list index + 1.
        /// </summary>
        private static readonly List<List<int>> Lines = new List<List<int>>
        {
            new List<int>() { 1, 4, 7,  10, 13 },
            new List<int>() { 0, 3, 6,  9,  12 },
            new List<int>() { 2, 5, 8,  11, 14 },
            new List<int>() { 0, 4, 8,  10, 12 },
            new List<int>() { 2, 4, 6,  10, 14 },
            new List<int>() { 0, 3, 7,  9,  12 },
            new List<int>() { 2, 5, 7,  11, 14 },
            new List<int>() { 1, 3, 6,  9,  13 },
            new List<int>() { 1, 5, 8,  11, 13 },
        };
        
        /// <summary>
        /// 计算当前bet 为第几档位 
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            // Returns the tier whose rate equals bet exactly, as Id - 1, so the config with Id 1
            // gives 0; a bet that matches no rate also falls back to 0.
            List<FFF_Configs> configs = FFFEnumDefine.GetConfigs();
            for (int i = 0; i < configs.Count; i++)
            {
                if (configs[i].rate == bet)
                {
                    return (int)configs[i].Id - 1;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// 计算对应玩家等级 第几档位 
        /// </summary>
        public static int FindMaxIndex()
        {
            List<FFF_Configs> configs = FFFEnumDefine.GetConfigs();
            int index = 0;
            // Walks configs in list order and stops at the first one whose UnLockLv is above the
            // player's level, returning the last index before it; if the first config is already
            // locked, 0 is returned. Example: UnLockLv 1, 5, 10 with player level 7 gives 1.
            for (int i = 0; i < configs.Count; i++)
            {
                if (configs[i].UnLockLv > LvUpHelper.GetPlayerLv())
                {
                    break;
                }
                index = i;
            }

            return index;
        }
        
        
        /// <summary>
        /// 进入主页
        /// </summary>
        public static async ETTask EnterGameAsync()
        {
            // On a server error it logs and returns before gold is set and the music starts; any
            // exception, including a failed call, is logged instead of being passed to the caller.
            try
            {
                MP2C_TableSlotsFFFInfo s2CSlotsInfoResult =
                    (MP2C_TableSlotsFFFInfo) await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsFFFInfo());
                if (s2CSlotsInfoResult.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("MP2C_TableSlotsInfo：" + s2CSlotsInfoResult.Error);
                    return;
                }
                
                //试玩 固定档位
                if (RoomHelper.CurrentRoomType == E_RoomType.Pratice)
                {
                    // In practice rooms the reply's Bet is ignored and the highest tier the
                    // player's level unlocks is used; otherwise the reply's Bet is mapped to its
                    // tier by exact rate match.
                    Game.Scene.GetComponent<FUIFFFMainComponent>().SetSelfGold(s2CSlotsInfoResult.Gold, FindMaxIndex());
                }
                else
                {
                    Game.Scene.GetComponent<FUIFFFMainComponent>().SetSelfGold(s2CSlotsInfoResult.Gold, FindTargetIndex(s2CSlotsInfoResult.Bet));
                }
                
                MusicSoundComponent.Instance.PlayMusic("bg_fff_mainGame");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 断线重连请求免费次数
        /// </summary>
        public static async ETTask RequestReconnectFreeGameInfo()
        {
            // Only a reply whose State is FreeGame changes anything; other states leave the UI as
            // it is, and errors and exceptions are only logged.
            try
            {
                MP2C_FreeGame_Slots_Reconnect s2CFreeGameResult =
                    (MP2C_FreeGame_Slots_Reconnect) await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Slots_Reconnect());
                if (s2CFreeGameResult.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("C2MP_FreeGame_Slots_Reconnect：" + s2CFreeGameResult.Error);
                    return;
                }
                
                if (s2CFreeGameResult.State == (int)E_Slots_Congratulation.FreeGame)
                {
                    // ReloadInit receives the reconnect data before the dialog opens, while Reload
                    // runs only after the player confirms; if FUIFFFMainComponent is absent, the
                    // null-conditional skips both calls.
                    SlotsReconnectInfo info = new SlotsReconnectInfo()
                    {
                        Bet = s2CFreeGameResult.Bet,
                        Result = MessageHelper.Clone(s2CFreeGameResult).Result,
                        CurrentTotalCount = s2CFreeGameResult.CurrentTotalCount,
                        UsedCount = s2CFreeGameResult.UsedCount,
                        Gold = s2CFreeGameResult.Gold,
                    };
                    
                    Game.Scene.GetComponent<FUIFFFMainComponent>()?.ReloadInit(info);
                    
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
                    {
                        Game.Scene.GetComponent<FUIFFFMainComponent>()?.Reload();
                    });
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// This method has no try/catch, so exceptions reach the awaiting caller. On a server error
        /// it raises HideWaiting before returning. With the FreeGame state it passes the free-game
        /// data to the main UI's SetResult; for any other state it does nothing.
        /// </summary>
        public static async ETTask RequestFreeGameInfoAsync()
        {
            MP2C_FreeGame_SlotsFaFaFa s2CFreeGameResult =
                (MP2C_FreeGame_SlotsFaFaFa) await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsFaFaFa());
            if (s2CFreeGameResult.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error("C2MP_FreeGame_SlotsFaFaFa：" + s2CFreeGameResult.Error);
                return;
            }

            if (s2CFreeGameResult.State == (int)E_Slots_Congratulation.FreeGame)
            {
                FUIFFFMainComponent mainUI = Game.Scene.GetComponent<FUIFFFMainComponent>();
                mainUI?.SetResult(s2CFreeGameResult.State, s2CFreeGameResult.FreeGame, s2CFreeGameResult.AwardNoticeId, true);
            }
        }

        /// <summary>
        /// Sends the settlement without awaiting a reply, so the caller gets no error or result
        /// back; Type is always sent as 0.
        /// </summary>
        public static void Settle(long bet)
        {
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsFFF()
            {
                Bet = bet,
                Type = 0
            });
        }
        
        /// <summary>
        /// Builds the candidate symbol list according to the random type. In Second_Prize, ShiZhi,
        /// Fa_Silver and Fa_Gold appear twice each. In Small_Prize the four lowest-paying symbols
        /// in GetMultiply appear twice. Reel_Random lists each symbol once. Any other type returns
        /// an empty list.
        /// </summary>
        public static List<int> GetFFFRandomSlotsItem(int cloumn,E_Slots_CardRandomType type)
        {
            List<int> RandomList = new List<int>();
            switch (type)
            {
                case E_Slots_CardRandomType.Second_Prize:
                    RandomList = new List<int>
                    {
                        (int) E_FFF_CardType.card_TongQian, (int) E_FFF_CardType.card_BianPao,
                        (int) E_FFF_CardType.card_YuPei, (int) E_FFF_CardType.card_Gu,
                        (int) E_FFF_CardType.card_Gril, (int) E_FFF_CardType.card_Boy,
                        (int) E_FFF_CardType.card_CaiShen_Blue, (int) E_FFF_CardType.card_CaiShen_Red,
                        (int) E_FFF_CardType.card_ShiZhi, (int) E_FFF_CardType.card_ShiZhi,
                        (int) E_FFF_CardType.card_Fa_Silver, (int) E_FFF_CardType.card_Fa_Silver,
                        (int) E_FFF_CardType.card_Fa_Gold, (int) E_FFF_CardType.card_Fa_Gold
                    };
                    break;
                case E_Slots_CardRandomType.Small_Prize:
                    RandomList = new List<int>
                    {
                        (int) E_FFF_CardType.card_TongQian, (int) E_FFF_CardType.card_TongQian,
                        (int) E_FFF_CardType.card_BianPao, (int) E_FFF_CardType.card_BianPao,
                        (int) E_FFF_CardType.card_YuPei, (int) E_FFF_CardType.card_YuPei,
                        (int) E_FFF_CardType.card_Gu, (int) E_FFF_CardType.card_Gu,
                        (int) E_FFF_CardType.card_Gril, (int) E_FFF_CardType.card_Boy,
                        (int) E_FFF_CardType.card_CaiShen_Blue, (int) E_FFF_CardType.card_CaiShen_Red,
                        (int) E_FFF_CardType.card_ShiZhi, (int) E_FFF_CardType.card_Fa_Silver,
                        (int) E_FFF_CardType.card_Fa_Gold
                    };
                    break;
                //图标列轮换
                case E_Slots_CardRandomType.Reel_Random:
                    RandomList = new List<int>
                    {
                        (int) E_FFF_CardType.card_TongQian, (int) E_FFF_CardType.card_BianPao,
                        (int) E_FFF_CardType.card_YuPei, (int) E_FFF_CardType.card_Gu,
                        (int) E_FFF_CardType.card_Gril, (int) E_FFF_CardType.card_Boy,
                        (int) E_FFF_CardType.card_CaiShen_Blue, (int) E_FFF_CardType.card_CaiShen_Red,
                        (int) E_FFF_CardType.card_ShiZhi, (int) E_FFF_CardType.card_Fa_Silver,
                        (int) E_FFF_CardType.card_Fa_Gold
                    };
                    break;
            }
            // Columns that are not a multiple of 3 drop card_Fa_Gold entirely, so only those
            // columns can show it.
            if (cloumn % 3 != 0)
            {
                // Removal walks from the end so that RemoveAt does not shift entries still to be
                // checked; both Fa_Gold entries in Second_Prize are removed.
                for (int i = RandomList.Count -1;i >=0 ;i--)
                {
                    if (RandomList[i] == (int) E_FFF_CardType.card_Fa_Gold)
                    {
                        RandomList.RemoveAt(i);
                    }
                }
            }
            
            return RandomList;
        }

        /// <summary>
        /// 结果赋值(3行)
        /// </summary>
        public static int[,] Result(IList<int> result)
        {
            // Expects at least 15 values in row order (0-4 row 0, 5-9 row 1, 10-14 row 2) and
            // stores them as arr[column, row]; with fewer values the indexer throws.
            int[,] arr = new int[5, 3];
            for (int x = 0; x < 5; x++)
            {
                arr[x, 0] = result[x];
                arr[x, 1] = result[x + 5];
                arr[x, 2] = result[x + 10];
            }
            return arr;
        }

        /// <summary>
        /// 二维转一维 (从上到下转)
        /// </summary>
        public static List<int> Transform(IList<int> result)
        {
            List<int> transformList = new List<int>();
            int[,] arr = Result(result);
            int row1 = arr.GetUpperBound(0);
            int col1 = arr.GetUpperBound(1);
            // Reads arr column by column, so input position row * 5 + column lands at column * 3 +
            // row. Example: input 6 (row 1, column 1) becomes output 4. Calculate and Lines both
            // use this column-ordered layout.
            for (int i = arr.GetLowerBound(0); i <= row1; i++)
            {
                for (int j = arr.GetLowerBound(1); j <= col1; j++)
                {
                    int item = arr[i, j];
                    transformList.Add(item);
                }
            }
            return transformList;
        }
        
        /// <summary>
        /// Works on a new list from Transform, so the caller's result is not changed. The steps run
        /// in a fixed order. The free-game glow check and the GoldFa search read the grid before
        /// expansion. Expansion then rewrites finalResult, and the ShiZhi count, the payline scan
        /// and FreeGameCount all read the expanded grid.
        /// </summary>
        public static SlotsFFFResult Calculate(IList<int> result, bool isInFreeGame = false)
        {
            SlotsFFFResult slotsFFFResult = new SlotsFFFResult();
            slotsFFFResult.ShiZhi = new List<int>();
            slotsFFFResult.finalResult = Transform(result);
            slotsFFFResult.GoldFa = new List<int>();
            slotsFFFResult.Fa_Guang = new List<int>();
            
            if (isInFreeGame)
            {
                // Positions 2, 5, 8, 11 and 14 are row 2 of each column; in a free game, each of
                // those holding Fa_Gold goes into Fa_Guang, and one such entry is enough to
                // trigger expansion below.
                int[] checkIndexs = {2, 5, 8, 11, 14};
                foreach (int index in checkIndexs)
                {
                    //免费游戏里 金发图标会进入发光状态
                    if (slotsFFFResult.finalResult[index] == (int)E_FFF_CardType.card_Fa_Gold)
                    {
                        slotsFFFResult.Fa_Guang.Add(index);
                    }
                }
            }

            for (int i = 0; i < slotsFFFResult.finalResult.Count; i++)
            {
                if (slotsFFFResult.finalResult[i] == (int) E_FFF_CardType.card_Fa_Gold)
                {
                    // Only row 0 of a column (positions 0, 3, 6, 9, 12) can become a GoldFa, so i
                    // + 2 stays within 14. It is recorded only when row 2 of the same column is
                    // not also Fa_Gold. Fa_Gold in other rows is skipped here but still counts as
                    // a wild in the payline scan.
                    if (i != 0 && i != 3 && i != 6 && i != 9 && i != 12)
                    {
                        continue;
                    }
                    else
                    {
                        //是否出现浮动图标 是则添加到替换List里
                        if (slotsFFFResult.finalResult[i + 2] != (int)E_FFF_CardType.card_Fa_Gold)
                        {
                            slotsFFFResult.GoldFa.Add(i);
                        }
                    }
                }
            }
           
            //有稳定图标 需要将图标替换
            if (slotsFFFResult.Fa_Guang.Count > 0 || slotsFFFResult.GoldFa.Count > 1)
            {
                // Expansion needs an entry in Fa_Guang or at least two GoldFa columns, so a single
                // GoldFa on its own changes nothing. Example: Fa_Gold at positions 0 and 6, with
                // positions 2 and 8 not gold, gives GoldFa [0, 6], so positions 1, 2, 7 and 8
                // become Fa_Gold.
                for (int i = 0; i < slotsFFFResult.GoldFa.Count; i++)
                {
                    slotsFFFResult.finalResult[slotsFFFResult.GoldFa[i] + 1] = slotsFFFResult.finalResult[slotsFFFResult.GoldFa[i] + 2] = (int)E_FFF_CardType.card_Fa_Gold;
                }
            }

            // ShiZhi are counted after expansion, but expansion writes only Fa_Gold, so the count
            // is not affected by it.
            for (int i = 0; i < slotsFFFResult.finalResult.Count; i++)
            {
                if (slotsFFFResult.finalResult[i] == (int) E_FFF_CardType.card_ShiZhi)
                {
                    slotsFFFResult.ShiZhi.Add(i);
                }
            }

            // Maps payline number (1 to 9) to its winning runs; a line can hold two runs, one read
            // left to right and one read right to left.
            slotsFFFResult.resultDic = new Dictionary<int, List<List<int>>>();
            
            for (int i = 0; i < Lines.Count; i++)
            {
                //1.打头的图标
                int lastIndex = 0;
                //2.获取中奖图标索引
                List<int> ResultIndex = new List<int>();
                for (int j = 0; j < Lines[i].Count; j++)
                {
                    int index = Lines[i][j];
                    //如果这是第1个图标 并且这是中奖图标 则是每轴的候选图标
                    if (lastIndex == 0 && slotsFFFResult.finalResult[index] != (int)E_FFF_CardType.card_Fa_Gold && slotsFFFResult.finalResult[index] != (int)E_FFF_CardType.card_Fa_Silver && slotsFFFResult.finalResult[index] != (int)E_FFF_CardType.card_ShiZhi)
                    {
                        lastIndex = slotsFFFResult.finalResult[index];
                    }
                    if (slotsFFFResult.finalResult[index] != lastIndex)
                    {
                        if (slotsFFFResult.finalResult[index] == (int)E_FFF_CardType.card_Fa_Gold ||
                            slotsFFFResult.finalResult[index] == (int)E_FFF_CardType.card_Fa_Silver)
                        {
                            ResultIndex.Add(index);
                            continue;
                        }

                        //和上个图标不匹配 直接检查
                        break;
                    }
                    //将图标对应的结果进行保存
                    ResultIndex.Add(index);
                }

                //3.相同图标个数 >= 3 ==》直接加入结果
                if (ResultIndex.Count >= 3)
                {
                    // A run of three or more cells, wilds included, wins; when the forward run
                    // wins, it is the first list under its key.
                    slotsFFFResult.resultDic[i + 1] = new List<List<int>>();
                    slotsFFFResult.resultDic[i + 1].Add(ResultIndex);
                }

                //4.相同图标个数！= 3 并且小于5   请求反向再进行检查 因为最后一个是画线图标 才能返回完整的结果
                if (ResultIndex.Count < 5)
                {
                    //4-1 从右往左检查 检查之前重置检查数据
                    lastIndex = 0;
                    ResultIndex = new List<int>();
                    // The reverse scan runs only when the forward run is shorter than 5, so a full
                    // five-cell line is counted once; it applies the same rules from the right
                    // end. In the Boy example it reads Boy, then Gu, and stops at one cell, so
                    // nothing is added.
                    for (int j = Lines[i].Count - 1; j >= 0; j--)
                    {
                        int index = Lines[i][j];
                        if (lastIndex == 0 && slotsFFFResult.finalResult[index] != (int)E_FFF_CardType.card_Fa_Gold && slotsFFFResult.finalResult[index] != (int)E_FFF_CardType.card_Fa_Silver && slotsFFFResult.finalResult[index] != (int)E_FFF_CardType.card_ShiZhi)
                        {
                            lastIndex = slotsFFFResult.finalResult[index];
                        }
                        if (slotsFFFResult.finalResult[index] != lastIndex)
                        {
                            if(slotsFFFResult.finalResult[index] == (int)E_FFF_CardType.card_Fa_Gold || slotsFFFResult.finalResult[index] == (int)E_FFF_CardType.card_Fa_Silver)
                            {
                                ResultIndex.Add(index);
                                continue;
                            }
                            break;
                        }
                        ResultIndex.Add(index);
                    }
                    //4-2 从右往左检查最终结果
                    if (ResultIndex.Count >= 3)
                    {
                        // The key can be missing when only the right-to-left run reaches three, so
                        // it is created here rather than replaced.
                        if (!slotsFFFResult.resultDic.ContainsKey(i + 1))
                        {
                            slotsFFFResult.resultDic[i + 1] = new List<List<int>>();
                        }
                        slotsFFFResult.resultDic[i + 1].Add(ResultIndex);
                    }
                }
            }
            //5.画线格子的总和
            slotsFFFResult.allResult = new List<int>();
            if (slotsFFFResult.resultDic.Count > 0)
            {
                // Each cell of every winning run is added once, in first-seen order, so cells
                // shared by both directions or by crossing lines are not repeated.
                foreach (List<List<int>> list in slotsFFFResult.resultDic.Values)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        for (int j = 0; j < list[i].Count; j++)
                        {
                            if (!slotsFFFResult.allResult.Contains(list[i][j]))
                            {
                                slotsFFFResult.allResult.Add(list[i][j]);    
                            }
                        }
                    }
                }
            }
            
            //判断是否需要开启免费游戏
            if (slotsFFFResult.ShiZhi.Count >= 3)
            {
                //开启次数
                if (slotsFFFResult.ShiZhi.Count == 3)
                {
                    // ShiZhi counted anywhere in the grid, not only on a line, sets FreeGameCount:
                    // 3 gives 10, 4 gives 20, 5 gives 50; fewer than 3 or more than 5 leaves the
                    // default 0.
                    slotsFFFResult.FreeGameCount = 10;
                }
                else if (slotsFFFResult.ShiZhi.Count == 4)
                {
                    slotsFFFResult.FreeGameCount = 20;
                }
                else if (slotsFFFResult.ShiZhi.Count == 5)
                {
                    slotsFFFResult.FreeGameCount = 50;
                }
            }

            return slotsFFFResult;
        }
        
        /// <summary>
        /// 获取一条线倍率
        /// </summary>
        public static long GetLineGetMultiply(List<List<int>> list, IList<int> result)
        {
            // Sums the payout of every run on one payline, so a line won in both directions pays
            // for both. Example: a run of three Boy plus a run of four TongQian gives 15 + 5 = 20.
            // Run entries are finalResult positions, so result is indexed in that layout.
            long totalMultiply = 0;
            for (int i = 0; i < list.Count; i++)
            {
                E_FFF_CardType card = GetCalculateCard(list[i], result);
                totalMultiply += GetMultiply(card, list[i].Count);
            }
            return totalMultiply;
        }

        /// <summary>
        /// 取某个图标的最大倍率
        /// </summary>
        public static E_FFF_CardType GetMaxMultiplyItem(Dictionary<int, List<List<int>>> resultDic, IList<int> result)
        {
            // Adds up multipliers per symbol across every run on every line and returns the symbol
            // with the largest total. Because the comparison is a strict >, a tie keeps the symbol
            // reached first. An empty resultDic, or totals that are all zero, returns
            // card_CaiShen_Blue. Example: Boy runs of 3 and 4 total 55, which loses to one Gu run
            // of 5 at 100.
            List<List<List<int>>> lineList = new List<List<List<int>>>();
            foreach (var item in resultDic)
            {
                lineList.Add(item.Value);
            }
            //key 图标 int 图标倍率：可以根据图标总倍率判断 也可以根据每一条线的倍率判断 (先做根据单图标总倍率判断)
            Dictionary<E_FFF_CardType, int> CardMultiply = new Dictionary<E_FFF_CardType, int>();
            //1.计算总倍率
            for (int i = 0; i < lineList.Count; i++)
            {
                for (int j = 0; j < lineList[i].Count; j++)
                {
                    E_FFF_CardType card = GetCalculateCard(lineList[i][j], result);

                    if (!CardMultiply.ContainsKey(card))
                    {
                        CardMultiply[card] = GetMultiply(card, lineList[i][j].Count);    
                    }
                    else
                    {
                        CardMultiply[card] = CardMultiply[card] + GetMultiply(card, lineList[i][j].Count);   
                    }
                }
            }
            //2.判断总倍率
            int max = 0;
            E_FFF_CardType card_for_multiply = E_FFF_CardType.card_CaiShen_Blue;
            foreach (var item in CardMultiply)
            {
                if (item.Value > max)
                {
                    max = item.Value;
                    card_for_multiply = item.Key;
                }
            }

            return card_for_multiply;
        }

        /// <summary>
        /// 取结果中图标
        /// </summary>
        /// <param name="list"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static E_FFF_CardType GetCalculateCard(List<int> list, IList<int> result)
        {
            // Returns the first symbol in the run that is neither Fa_Gold nor Fa_Silver; a run
            // made only of those falls back to card_CaiShen_Red, so five of them price as 1000 in
            // GetMultiply.
            E_FFF_CardType type = E_FFF_CardType.card_CaiShen_Red;
            for (int i = 0; i < list.Count; i++)
            {
                if (result[list[i]] != (int) E_FFF_CardType.card_Fa_Gold && result[list[i]] != (int)E_FFF_CardType.card_Fa_Silver)
                {
                    type = (E_FFF_CardType) result[list[i]];
                    break;
                }
            }
            
            return type;
        }


        /// <summary>
        /// 不同图标的 几个倍率
        /// </summary>
        public static int GetMultiply(E_FFF_CardType card, int count)
        {
            // Multipliers are defined only for runs of 3, 4 and 5. Any other count, and any symbol
            // without a case here such as ShiZhi, Fa_Silver or Fa_Gold, gives 0. Values rise from
            // TongQian (2, 5, 20) to CaiShen_Red (50, 200, 1000).
            int multiply = 0;
            switch (card)
            {
                case E_FFF_CardType.card_CaiShen_Red:
                    if (count == 3)
                    {
                        multiply = 50;
                    }

                    if (count == 4)
                    {
                        multiply = 200;
                    }

                    if (count == 5)
                    {
                        multiply = 1000;
                    }

                    break;
                case E_FFF_CardType.card_CaiShen_Blue:
                    if (count == 3)
                    {
                        multiply = 20;
                    }

                    if (count == 4)
                    {
                        multiply = 80;
                    }

                    if (count == 5)
                    {
                        multiply = 400;
                    }

                    break;
                case E_FFF_CardType.card_Boy:
                    if (count == 3)
                    {
                        multiply = 15;
                    }

                    if (count == 4)
                    {
                        multiply = 40;
                    }

                    if (count == 5)
                    {
                        multiply = 200;
                    }

                    break;
                case E_FFF_CardType.card_Gril:
                    if (count == 3)
                    {
                        multiply = 10;
                    }

                    if (count == 4)
                    {
                        multiply = 30;
                    }

                    if (count == 5)
                    {
                        multiply = 160;
                    }

                    break;
                case E_FFF_CardType.card_Gu:
                    if (count == 3)
                    {
                        multiply = 7;
                    }

                    if (count == 4)
                    {
                        multiply = 20;
                    }

                    if (count == 5)
                    {
                        multiply = 100;
                    }

                    break;
                case E_FFF_CardType.card_YuPei:
                    if (count == 3)
                    {
                        multiply = 5;
                    }

                    if (count == 4)
                    {
                        multiply = 15;
                    }

                    if (count == 5)
                    {
                        multiply = 60;
                    }

                    break;
                case E_FFF_CardType.card_BianPao:
                    if (count == 3)
                    {
                        multiply = 3;
                    }

                    if (count == 4)
                    {
                        multiply = 10;
                    }

                    if (count == 5)
                    {
                        multiply = 40;
                    }

                    break;
                case E_FFF_CardType.card_TongQian:
                    if (count == 3)
                    {
                        multiply = 2;
                    }

                    if (count == 4)
                    {
                        multiply = 5;
                    }

                    if (count == 5)
                    {
                        multiply = 20;
                    }

                    break;
            }

            return multiply;
        }

        #endregion
    }
}
