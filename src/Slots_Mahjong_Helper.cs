/*
 * Client-side mahjong slots logic: static tables, server requests, and a local evaluation of a
 * five-column board. EnterGameAsync, RequestReconnectFreeGameInfo and RequestFreeGameInfo call the
 * server and pass the results to the mahjong main window. Settle only sends a request, and its
 * reply arrives through the settle message handler. When a playback component exists,
 * RequestFreeGameInfo and Settle ask it for the result instead. Calculate scans each column's
 * symbols from the left, lets 10 match any symbol and a symbol plus 10 match that symbol, and
 * gathers win positions, the multiplier total and the scatter count in a SlotsMahjongResult.
 */
using System.Collections.Generic;
using System;
using ETModel;

namespace ETHotfix
{
    public static class Slots_Mahjong_Helper
    {
        /// <summary>
        /// A fixed sequence of symbol ids, set once in the static constructor; it is public and
        /// mutable, so all callers share the same instance.
        /// </summary>
        public static List<int> RandomShamList;

        /// <summary>
        /// Multipliers by index for normal spins: 1, 2, 3, 5.
        /// </summary>
        private static List<int> Normal_List;
        /// <summary>
        /// Free-game multipliers by index: 2, 4, 6, 10, each double the normal entry at the same
        /// index.
        /// </summary>
        private static List<int> Free_List;

        /// <summary>
        /// Runs once before the class is first used and fills all three lists.
        /// </summary>
        static Slots_Mahjong_Helper()
        {
            List<int> list = new List<int>();
            list.Add(1);
            list.Add(3);
            list.Add(1);
            list.Add(3);
            list.Add(1);
            list.Add(1);
            list.Add(3);
            list.Add(6);
            list.Add(6);
            list.Add(1);
            list.Add(7);
            list.Add(1);
            list.Add(7);
            list.Add(5);
            list.Add(5);
            list.Add(5);
            list.Add(1);
            list.Add(1);
            list.Add(6);
            list.Add(1);
            list.Add(9);
            list.Add(1);
            list.Add(7);
            list.Add(1);
            list.Add(3);
            list.Add(6);
            list.Add(3);
            list.Add(1);
            list.Add(6);
            list.Add(5);
            list.Add(2);
            list.Add(3);
            list.Add(5);
            list.Add(4);
            list.Add(1);
            list.Add(6);
            list.Add(3);
            list.Add(5);
            list.Add(6);
            list.Add(6);
            list.Add(6);
            list.Add(6);
            list.Add(8);
            list.Add(5);
            list.Add(6);
            list.Add(4);
            list.Add(1);
            list.Add(7);
            list.Add(3);
            list.Add(1);
            list.Add(5);
            list.Add(5);
            list.Add(5);
            list.Add(2);
            list.Add(9);
            list.Add(8);
            list.Add(2);
            list.Add(8);
            list.Add(3);
            list.Add(7);
            list.Add(5);
            list.Add(8);
            list.Add(8);
            list.Add(8);
            list.Add(2);
            list.Add(8);
            list.Add(5);
            list.Add(5);
            list.Add(4);
            list.Add(2);
            list.Add(8);
            list.Add(1);
            list.Add(8);
            list.Add(5);
            list.Add(4);
            list.Add(2);
            list.Add(7);
            list.Add(7);
            list.Add(7);
            list.Add(2);
            list.Add(5);
            list.Add(2);
            list.Add(4);
            list.Add(6);
            list.Add(2);
            list.Add(9);
            list.Add(8);
            list.Add(8);
            list.Add(8);
            list.Add(8);
            list.Add(4);
            list.Add(6);
            list.Add(3);
            list.Add(1);
            list.Add(5);
            list.Add(5);
            list.Add(5);
            list.Add(6);
            list.Add(1);
            list.Add(9);
            list.Add(6);
            list.Add(6);
            list.Add(6);
            list.Add(7);
            list.Add(8);
            list.Add(6);
            list.Add(5);
            list.Add(4);
            list.Add(1);
            list.Add(3);
            list.Add(7);
            list.Add(7);
            list.Add(7);
            list.Add(2);
            list.Add(3);
            list.Add(4);
            list.Add(7);
            list.Add(5);
            list.Add(8);
            list.Add(5);
            list.Add(4);
            list.Add(6);
            list.Add(6);
            list.Add(6);
            list.Add(7);
            list.Add(3);
            list.Add(7);
            list.Add(6);
            list.Add(4);
            list.Add(9);
            list.Add(8);
            list.Add(5);
            list.Add(5);
            list.Add(5);
            list.Add(3);
            list.Add(3);
            list.Add(7);
            list.Add(3);
            list.Add(4);
            list.Add(2);
            list.Add(3);
            list.Add(4);
            list.Add(7);
            list.Add(7);
            list.Add(7);
            list.Add(2);
            list.Add(2);
            list.Add(5);
            list.Add(9);
            list.Add(6);
            list.Add(4);
            list.Add(2);
            list.Add(7);
            list.Add(5);
            list.Add(3);
            list.Add(7);
            list.Add(1);
            list.Add(8);
            list.Add(2);
            list.Add(1);
            list.Add(8);
            list.Add(8);
            list.Add(8);
            list.Add(3);
            list.Add(4);
            list.Add(1);
            list.Add(9);
            list.Add(5);
            list.Add(1);
            list.Add(7);
            list.Add(7);
            list.Add(7);
            list.Add(2);
            list.Add(5);
            list.Add(1);
            list.Add(6);
            list.Add(7);
            list.Add(2);
            list.Add(6);
            list.Add(6);
            list.Add(6);
            list.Add(8);
            list.Add(1);
            list.Add(1);
            list.Add(7);
            list.Add(4);
            list.Add(1);
            list.Add(2);
            list.Add(6);
            list.Add(7);
            list.Add(6);
            list.Add(1);
            list.Add(6);
            list.Add(2);
            list.Add(5);
            list.Add(5);
            list.Add(5);
            list.Add(2);
            list.Add(9);
            list.Add(3);
            list.Add(7);
            list.Add(7);
            list.Add(7);
            list.Add(3);
            list.Add(1);
            list.Add(3);
            list.Add(4);
            list.Add(1);
            list.Add(3);
            list.Add(3);
            list.Add(6);
            list.Add(1);
            list.Add(6);
            list.Add(5);
            list.Add(4);
            list.Add(1);
            list.Add(6);
            list.Add(2);
            list.Add(9);
            list.Add(8);
            list.Add(8);
            list.Add(8);
            list.Add(8);
            list.Add(4);
            list.Add(6);
            list.Add(3);
            list.Add(1);
            list.Add(5);
            list.Add(5);
            list.Add(5);
            list.Add(6);
            RandomShamList = list;

            List<int> tmp = new List<int>();
            tmp.Add(1);
            tmp.Add(2);
            tmp.Add(3);
            tmp.Add(5);
            Normal_List = tmp;

            List<int> tmp2 = new List<int>();
            tmp2.Add(2);
            tmp2.Add(4);
            tmp2.Add(6);
            tmp2.Add(10);
            Free_List = tmp2;
        }

        /// <summary>
        /// The index must be 0 to 3; any other value throws from the list indexer. For example,
        /// GetMultiple(true, 3) returns 10 and GetMultiple(false, 3) returns 5.
        /// </summary>
        public static int GetMultiple(bool isFreeGame, int index)
        {
            if (isFreeGame)
            {
                return Free_List[index];
            }
            else
            {
                return Normal_List[index];
            }
        }

        public static int GetFreeCount(int scatterCount)
        {
            // Three scatters give 12 free games and each extra scatter adds 2; for example, 5
            // scatters give 12 + 2 * 2 = 16.
            return 12 + (scatterCount - 3) * 2;
        }

        /// <summary>
        /// Maps a bet to a zero-based position by matching the config rate, so the config with Id 1
        /// maps to 0.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            List<Mahjong_Configs> list = Mahjong_Define.GetConfigs();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].rate == bet)
                {
                    return (int)list[i].Id - 1;
                }
            }
            // A bet with no matching rate falls back to position 0.
            return 0;
        }

        public static async ETTask EnterGameAsync()
        {
            try
            {
                // The reply is cast to the expected type; an error code or an exception is logged,
                // and the window is left unchanged.
                MP2C_TableSlotsMahjongWinsInfo session = (MP2C_TableSlotsMahjongWinsInfo)await SessionComponent.Instance.Session.Call(
                        new C2MP_TableSlotsMahjongWinsInfo());
                if (session.Error != ErrorCode.ERR_Success)
                {
                    Log.Error($"MP2C_TableSlotsMahjongWinsInfo：{session.Error}");
                    return;
                }

                // A missing window throws on the next line, and the catch below logs it.
                FUIMahjong_MainComponent main = Game.Scene.GetComponent<FUIMahjong_MainComponent>();

                main.SetInfo(session.Gold, FindTargetIndex(session.Bet), session.Result);

                MusicSoundComponent.Instance.PlayMusic("bg_mahjong_main_game");
                MusicSoundComponent.Instance.PlayGameMusic("sound_mahjong_loop_bg");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        public static async ETTask RequestReconnectFreeGameInfo()
        {
            try
            {
                var freeGameInfo = (MP2C_FreeGame_SlotsMahjongWins_Reconnect)await
                        SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsMahjongWins_Reconnect());
                if (freeGameInfo.Error != ErrorCode.ERR_Success)
                {
                    Log.Error($"MP2C_FreeGame_SlotsMahjongWins_Reconnect：{freeGameInfo.Error}");
                    return;
                }

                // Only State 0 resumes: ReloadInit runs at once, and Reload runs after the player
                // confirms the dialog; each call gets its own clone of the reply.
                if (freeGameInfo.State == 0)
                {
                    Game.Scene.GetComponent<FUIMahjong_MainComponent>()?.ReloadInit(MessageHelper.Clone(freeGameInfo));
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
                    {
                        Game.Scene.GetComponent<FUIMahjong_MainComponent>()?.Reload(MessageHelper.Clone(freeGameInfo));
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        public static async ETTask RequestFreeGameInfo()
        {
            // In playback, the result is requested from the playback component and no server call
            // is made.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
                return;
            }
            MP2C_FreeGame_SlotsMahjongWins session = (MP2C_FreeGame_SlotsMahjongWins)await SessionComponent.Instance.Session.Call(
                    new C2MP_FreeGame_SlotsMahjongWins());
            if (session.Error != ErrorCode.ERR_Success)
            {
                Log.Error($"MP2C_FreeGame_SlotsMahjongWins：{session.Error}");
                return;
            }

            if (session.State == 0)
            {
                FUIMahjong_MainComponent main = Game.Scene.GetComponent<FUIMahjong_MainComponent>();
                // The final true marks this as a free-game result; the settle handler passes
                // false.
                main?.SetResult(session.State, session.FreeGame,
                		session.AwardNoticeId, true);
            }
        }

        /// <summary>
        /// Sends without waiting; the reply comes back through C2MP_Settle_SlotsMahjongWinsHandler,
        /// which forwards State 0 results to the main window.
        /// </summary>
        public static void Settle(long bet, int type)
        {
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();
                return;
            }

            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsMahjongWins
            {
            	Bet = bet,
            	Type = type,
            });
        }


        /// <summary>
        /// Builds new items holding only the first four symbols of each column; a column of six
        /// yields its first four, and a column with fewer than four fails on indexing.
        /// </summary>
        public static List<Slots_Item> GetCurrentList(List<Slots_Item> AllResult)
        {
            var list = new List<Slots_Item>();
            for (int i = 0; i < AllResult.Count; i++)
            {
                var tmp = new Slots_Item();
                for (int j = 0; j < 4; j++)
                {
                    tmp.Result.Add(AllResult[i].Result[j]);
                }
                list.Add(tmp);
            }
            return list;
        }

        /// <summary>
        /// Edits allResult in place and returns it. Columns 0 to 4 must all have keys in dic. At
        /// each listed position, a value above 10 becomes 10 and any other value is removed.
        /// RemoveAt shifts later entries down, so later indexes in the same list point into the
        /// shifted column.
        /// </summary>
        public static List<Slots_Item> GetAllResult(List<Slots_Item> allResult, Dictionary<int, List<int>> dic)
        {
            for (int i = 0; i < 5; i++)
            {
                var list = dic[i];
                for (int j = 0; j < list.Count; j++)
                {
                    int reelIndex = list[j];
                    if (allResult[i].Result[reelIndex] > 10)
                    {
                        allResult[i].Result[reelIndex] = 10;
                    }
                    else
                    {
                        allResult[i].Result.RemoveAt(reelIndex);
                    }
                }
            }
            return allResult;
        }

        /// <summary>
        /// Scans columns from the right and returns the first one whose listed positions include a
        /// value of 10 or less; if none does, the result stays 4. For example, if dic[4] lists only
        /// values above 10 and dic[3] lists a 5, the result is 3.
        /// </summary>
        public static int GetEndIndex(List<Slots_Item> allResult, Dictionary<int, List<int>> dic)
        {
            int resultEndIndex = 4;
            for (int i = 4; i >= 0; i--)
            {
                if (dic[i].Count > 0)
                {
                    int goldWildCount = 0;
                    for (int j = 0; j < dic[i].Count; j++)
                    {
                        int reelIndex = dic[i][j];
                        if (allResult[i].Result[reelIndex] > 10)
                        {
                            goldWildCount += 1;
                        }
                    }
                    int normalCardCount = dic[i].Count - goldWildCount;
                    if (normalCardCount > 0)
                    {
                        resultEndIndex = i;
                        break;
                    }
                }
            }
            return resultEndIndex;
        }

        /// <summary>
        /// 获取中奖率
        /// </summary>
        public static int GetWinRate(int cardType, int count)
        {
            // The config is looked up by cardType. The rate column depends on the match length: 5
            // uses rate_3, 4 uses rate_2 and 3 uses rate_1; any other count pays 0.
            SlotsMahjongCardRateConfig config = (SlotsMahjongCardRateConfig)Game.Scene.GetComponent<GameConfigComponent>()
                    .Get(typeof(SlotsMahjongCardRateConfig), cardType);
            if (count == 5)
            {
                return config.rate_3;
            }
            else if (count == 4)
            {
                return config.rate_2;
            }
            else if (count == 3)
            {
                return config.rate_1;
            }
            return 0;
        }

        /// <summary>
        /// 获取飞碟标志的数量
        /// </summary>
        public static int GetScatterCount(List<Slots_Item> result)
        {
            int scatterCount = 0;
            // Only 9s within the first four entries of each column are counted, because the board
            // is trimmed through GetCurrentList.
            List<Slots_Item> list = GetCurrentList(result);
            for (int i = 0; i < list.Count; i++)
            {
                for (int j = 0; j < list[i].Result.Count; j++)
                {
                    if (list[i].Result[j] == 9)
                    {
                        scatterCount++;
                    }
                }
            }
            return scatterCount;
        }

        public static SlotsMahjongResult Calculate(List<Slots_Item> result)
        {
            // Keys 0 to 4 are preset below, so every column has its lists even when it holds no
            // wins. The result must hold five columns of at least four symbols each.
            SlotsMahjongResult slotsResult = new SlotsMahjongResult
            {
                Scatter_Dic = new Dictionary<int, List<int>>(),
                resultIndex_Dic = new Dictionary<int, List<int>>(),
                result_list = new List<int>(),
                ScatterCount = 0,
                TotalWinRate = 0,
                IsHaveGoldWin = false,
                IsHaveWildWin = false,
            };
            // listDic keeps each column's symbols in order; hashDic holds the distinct non-9
            // symbols for membership checks.
            Dictionary<int, List<int>> listDic = new Dictionary<int, List<int>>();
            Dictionary<int, int> winRateDic = new Dictionary<int, int>(); //中奖列表
            Dictionary<int, HashSet<int>> hashDic = new Dictionary<int, HashSet<int>>();
            for (int i = 0; i < 5; i++)
            {
                slotsResult.resultIndex_Dic[i] = new List<int>();
                slotsResult.Scatter_Dic[i] = new List<int>();
                listDic[i] = new List<int>();
            }
            for (int i = 0; i < result.Count; i++)
            {
                for (int j = 0; j < result[i].Result.Count; j++)
                {
                    int resultItem = result[i].Result[j];
                    listDic[i].Add(resultItem);
                    if (resultItem == 9) //飞碟
                    {
                        // Scatter positions and the scatter count cover every entry in a column,
                        // not only the first four.
                        slotsResult.Scatter_Dic[i].Add(j);
                        slotsResult.ScatterCount++;
                    }
                }
            }
            for (int i = 0; i < 5; i++)
            {
                hashDic[i] = new HashSet<int>();
                foreach (int item in listDic[i])
                {
                    // 9 is left out of the sets, so a scatter never starts a line.
                    if (item != 9)
                    {
                        hashDic[i].Add(item);
                    }
                }
            }

            //从左往右计算每列出现的牌
            foreach (int item in hashDic[0])
            {
                // Each distinct symbol in column 0 extends right while the next column holds a 10,
                // the symbol, or the symbol plus 10. For example, 3 in column 0, 13 in column 1,
                // 10 in column 2 and no match in column 3 gives a total of 3.
                int total = 1;
                for (int i = 1; i < 5; i++)
                {
                    //跳过任意一列不存在：当前图形，或者万能，或者万能加图形
                    HashSet<int> itemHashSet = hashDic[i];
                    if (!itemHashSet.Contains(10) && !itemHashSet.Contains(item) && !itemHashSet.Contains(item + 10))
                    {
                        break;
                    }
                    else
                    {
                        total++;
                    }
                }
                if (total >= 3)
                {
                    // Only runs of three or more columns are kept; the key is the symbol and the
                    // value is the run length.
                    winRateDic[item] = total;
                    slotsResult.result_list.Add(item);
                }
            }

            //计算最后的中奖倍率
            foreach (var item in winRateDic)
            {
                // The payout is the product of matching cells per column over the run, times the
                // config rate. For example, a run of 3 with 2, 1 and 1 matches gives 2 ways times
                // rate_1.
                int tempNum = 1;
                for (int i = 0; i < item.Value; i++)
                {
                    int tempCount = 0;
                    for (int j = 0; j < 4; j++)
                    {
                        // Reads only the first four cells of each column.
                        int resultItem = listDic[i][j];
                        if (resultItem == 10 || resultItem == item.Key || resultItem == item.Key + 10)
                        {
                            tempCount++;
                        }
                    }
                    tempNum *= tempCount;
                }
                slotsResult.TotalWinRate += tempNum * GetWinRate(item.Key, item.Value);
            }

            foreach (var item in winRateDic)
            {
                for (int i = 0; i < 5; i++)
                {
                    //跳过任意一列不存在：当前图形，或者万能，或者万能加图形
                    HashSet<int> itemHashSet = hashDic[i];
                    if (!itemHashSet.Contains(10) && !itemHashSet.Contains(item.Key) && !itemHashSet.Contains(item.Key + 10))
                    {
                        break;
                    }
                    else
                    {
                        // Records every matching row index in each column of the run; the Contains
                        // check keeps the indexes unique when several symbols share a cell, such
                        // as a 10.
                        for (int j = 3; j >= 0; j--)
                        {
                            int index = listDic[i][j];
                            if (index == 10 || index == item.Key || index == item.Key + 10)
                            {
                                if (!slotsResult.resultIndex_Dic[i].Contains(j))
                                {
                                    slotsResult.resultIndex_Dic[i].Add(j);
                                }
                            }
                        }
                    }
                }
            }
            //排序
            for (int i = 0; i < 5; i++)
            {
                // Sorted into descending row order; for example, {0, 3, 1} becomes {3, 1, 0}.
                if (slotsResult.resultIndex_Dic[i].Count > 0)
                {
                    slotsResult.resultIndex_Dic[i] = SortResult(slotsResult.resultIndex_Dic[i]);
                }
            }

            // Sets IsHaveWildWin when a 10 in columns 1 to 4 is part of a win; column 0 is not
            // checked.
            for (int i = 1; i < 5; i++)
            {
                for (int j = 0; j < result[i].Result.Count; j++)
                {
                    if (result[i].Result[j] == 10 && slotsResult.resultIndex_Dic[i].Contains(j))
                    {
                        slotsResult.IsHaveWildWin = true;
                        break;
                    }
                }
            }
            return slotsResult;
        }


        /// <summary>
        /// Bubble sort in place, largest first; the same list is returned.
        /// </summary>
        private static List<int> SortResult(List<int> Result)
        {
            for (int i = 0; i < Result.Count - 1; i++)
            {
                for (int j = 0; j < Result.Count - 1 - i; j++)
                {
                    if (Result[j] < Result[j + 1])
                    {
                        int temp = Result[j];
                        Result[j] = Result[j + 1];
                        Result[j + 1] = temp;
                    }
                }
            }
            return Result;
        }
    }

    /// <summary>
    /// Output of Calculate; the per-column dictionaries are keyed 0 to 4 and hold row indexes.
    /// </summary>
    public class SlotsMahjongResult
    {
        public Dictionary<int, List<int>> Scatter_Dic; //bonus图标的信息
        /// <summary>
        /// Row indexes of winning cells per column, sorted from high to low.
        /// </summary>
        public Dictionary<int, List<int>> resultIndex_Dic;
        public List<int> result_list; //中奖的列表
        public int TotalWinRate; //中奖倍率
        public int ScatterCount; //scatter的总数
        public bool IsHaveWildWin; //中奖信息中是否有wild
        public bool IsHaveGoldWin; //中奖讯息是有含有gold
    }

}
