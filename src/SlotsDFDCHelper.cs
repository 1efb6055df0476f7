/*
 * Client-side helpers for the DFDC slots game. The async methods send requests over the current
 * session and log a nonzero Error code or an exception. On success they pass the response to
 * FUIDFDCMainComponent; Settle sends without waiting for a reply. The pool methods return the
 * symbols a reel column may show. Result and Calculate turn a flat 15-entry spin into reel columns
 * and groups of winning positions, and GetJPResult builds the reveal sequence for the jackpot pick
 * game.
 */
using ETModel;
using FairyGUI;
using System;
using System.Collections.Generic;

namespace ETHotfix
{
    public static class SlotsDFDCHelper
    {
        /// <summary>
        /// Returns the zero-based slot for a bet: the Id minus one of the first config whose rate
        /// equals bet, e.g. a match on Id 4 gives 3; with no match it returns 0.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            var list = DFDC_DateCenter.GetConfigs();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].rate == bet)
                {
                    return (int)list[i].Id - 1;
                }
            }
            return 0;
        }

        public static async ETTask SwitchBet(long bet)
        {
            try
            {
                // Symbol is fixed at 5 for every bet switch.
                MP2C_SlotsDFDC_Switch_Bet response = (MP2C_SlotsDFDC_Switch_Bet)await SessionComponent.Instance.Session.Call(new C2MP_SlotsDFDC_Switch_Bet() { Bet = bet ,Symbol = 5});
                // A nonzero Error only logs; the main component is left unchanged.
                if (response.Error != 0)
                {
                    Log.Error("MP2C_SlotsDFDC_Switch_Bet：" + response.Error.ToString());
                    return;
                }
                Game.Scene.GetComponent<FUIDFDCMainComponent>().SwitchBetChangeJp(response);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }  
        }
        /// <summary>
        /// 进入游戏
        /// </summary>
        /// <returns></returns>
        //游戏房间信息
        public static async ETTask EnterGameAsync()
        {
            try
            {
                MP2C_TableSlotsDFDCInfo response = (MP2C_TableSlotsDFDCInfo)await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsDFDCInfo());
                if (response.Error != 0)
                {
                    Log.Error("MP2C_TableSlotsDFDCInfo：" + response.Error.ToString());
                    return;
                }
                // The bet slot comes from the server's bet via FindTargetIndex, and the music
                // starts only after a successful response.
                Game.Scene.GetComponent<FUIDFDCMainComponent>().SetJpAndGold(response, FindTargetIndex(response.Bet));
                MusicSoundComponent.Instance.PlayMusic("bg_dfdc_mainGame");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 请求断线重连免费游戏信息
        /// </summary>
        public static async ETTask RequestReconnectFreeGameInfo()
        {
            try
            {
                MP2C_FreeGame_Slots_Reconnect response = (MP2C_FreeGame_Slots_Reconnect)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Slots_Reconnect());
                if (response.Error != 0)
                {
                    Log.Error("C2MP_FreeGame_Slots_Reconnect：" + response.Error.ToString());
                    return;
                }
                //是否自动跳转免费界面 0|1
                if (response.State == 0)
                {
                    SlotsReconnectInfo res = new SlotsReconnectInfo()
                    {
                        Bet = response.Bet,
                        Result = response.Clone().Result,
                        CurrentTotalCount = response.CurrentTotalCount,
                        UsedCount = response.UsedCount,
                        Gold = response.Gold
                    };
                    // ReloadInit runs at once, while Reload waits until the player confirms the
                    // dialog; the null checks skip both if the main component is gone.
                    Game.Scene.GetComponent<FUIDFDCMainComponent>()?.ReloadInit(res);
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () => { Game.Scene.GetComponent<FUIDFDCMainComponent>()?.Reload(); });
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }


        /// <summary>
        /// 请求免费游戏信息
        /// </summary>
        public static async ETTask RequestFreeGameInfo()
        {
            // Unlike the other requests, this call has no try block, so a failing call surfaces to
            // whoever awaits it.
            MP2C_FreeGame_SlotsDFDC response = (MP2C_FreeGame_SlotsDFDC)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsDFDC());
            if (response.Error != 0)
            {
                Log.Error("C2MP_FreeGame_SlotsDFDCL：" + response.Error.ToString());
                return;
            }
            // Only state 0 passes the free-game result on, with the last argument set to true.
            if (response.State == 0)
            {
                var currentGame = Game.Scene.GetComponent<FUIDFDCMainComponent>();
                if (currentGame != null)
                {
                    currentGame.SetResult(response.State, response.FreeGame, response.AwardNoticeId, true);
                }
            }
        }

        public static void Settle(int symbol, long bet)
        {
            // Send does not wait for a reply, and the settle type is always Nomal.
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsDFDC() { Symbol = symbol,Bet = bet, Type = E_Slots_Nomal_Or_FreeGame.Nomal });
        }

        //获取当前结果可能会随机出现的元素
        public static List<int> GetDFDCRandomSlotsItem(int symbol, int scrollColum, E_Slots_CardRandomType type)
        {
            List<int> resultList = new List<int>();
            // The returned list is a candidate pool in which an entry listed three times takes
            // three slots; a type that matches no case yields an empty list.
            switch (type)
            {
                case E_Slots_CardRandomType.Second_Prize:
                    resultList = new List<int>()
                    {
                        (int)SlotsDFDCNumType.Number_1,
                        (int)SlotsDFDCNumType.Number_2,
                        (int)SlotsDFDCNumType.Number_3,
                        (int)SlotsDFDCNumType.Number_4,
                        (int)SlotsDFDCNumType.Number_5,
                        (int)SlotsDFDCNumType.Number_6,
                        (int)SlotsDFDCNumType.Number_7,
                        (int)SlotsDFDCNumType.Number_16,
                        (int)SlotsDFDCNumType.Number_16,
                        (int)SlotsDFDCNumType.Number_16,
                        (int)SlotsDFDCNumType.Number_17,
                        (int)SlotsDFDCNumType.Number_17,
                        (int)SlotsDFDCNumType.Number_17
                    };
                    // Only symbol 5 adds Number_9, Number_11, Number_13 and Number_15 to the pool.
                    if (symbol == 5)
                    {
                        resultList.AddRange(new List<int>() { (int)SlotsDFDCNumType.Number_9, (int)SlotsDFDCNumType.Number_11, (int)SlotsDFDCNumType.Number_13, (int)SlotsDFDCNumType.Number_15 });
                    }
                    break;
                case E_Slots_CardRandomType.Small_Prize:
                    // This pool lists Number_1 to Number_6 three times each and Number_7, 16 and
                    // 17 once, while Second_Prize repeats Number_16 and 17 instead.
                    resultList = new List<int>()
                    {
                        (int)SlotsDFDCNumType.Number_1,
                        (int)SlotsDFDCNumType.Number_1,
                        (int)SlotsDFDCNumType.Number_1,

                        (int)SlotsDFDCNumType.Number_2,
                        (int)SlotsDFDCNumType.Number_2,
                        (int)SlotsDFDCNumType.Number_2,

                        (int)SlotsDFDCNumType.Number_3,
                        (int)SlotsDFDCNumType.Number_3,
                        (int)SlotsDFDCNumType.Number_3,

                        (int)SlotsDFDCNumType.Number_4,
                        (int)SlotsDFDCNumType.Number_4,
                        (int)SlotsDFDCNumType.Number_4,

                        (int)SlotsDFDCNumType.Number_5,
                        (int)SlotsDFDCNumType.Number_5,
                        (int)SlotsDFDCNumType.Number_5,

                        (int)SlotsDFDCNumType.Number_6,
                        (int)SlotsDFDCNumType.Number_6,
                        (int)SlotsDFDCNumType.Number_6,

                        (int)SlotsDFDCNumType.Number_7,
                        (int)SlotsDFDCNumType.Number_16,
                        (int)SlotsDFDCNumType.Number_17
                    };
                    if (symbol == 5)
                    {
                        resultList.AddRange(new List<int>() { (int)SlotsDFDCNumType.Number_9, (int)SlotsDFDCNumType.Number_11, (int)SlotsDFDCNumType.Number_13, (int)SlotsDFDCNumType.Number_15 });
                    }
                    break;
                case E_Slots_CardRandomType.Reel_Random:

                    resultList = new List<int>()
                    {
                    (int)SlotsDFDCNumType.Number_1,
                    (int)SlotsDFDCNumType.Number_2,
                    (int)SlotsDFDCNumType.Number_3,
                    (int)SlotsDFDCNumType.Number_4,
                    (int)SlotsDFDCNumType.Number_5,
                    (int)SlotsDFDCNumType.Number_6,
                    (int)SlotsDFDCNumType.Number_7,
                    (int)SlotsDFDCNumType.Number_16,
                    (int)SlotsDFDCNumType.Number_17,
                };
                    if (symbol == 5)
                    {
                        resultList.AddRange(new List<int>() { (int)SlotsDFDCNumType.Number_9, (int)SlotsDFDCNumType.Number_11, (int)SlotsDFDCNumType.Number_13, (int)SlotsDFDCNumType.Number_15 });
                    }
                    break;
            }
            // The outer columns 0 and 4 never offer Number_17. Walking backwards removes every
            // copy without skipping any, e.g. all three in the Second_Prize pool.
            if (scrollColum == 0 || scrollColum == 4)
            {
                for (int i = resultList.Count - 1; i >= 0; i--)
                {
                    if (resultList[i] == (int)SlotsDFDCNumType.Number_17)
                    {
                        resultList.RemoveAt(i);
                    }
                }
            }
            return resultList;
        }

        //获得获奖时的Slots元素
        public static List<int> GetNormalSlotsItem(int scrollColumn)
        {
            // Same symbols as the Reel_Random pool, but Number_9, 11, 13 and 15 are added whatever
            // the symbol.
            var allRandomItem = new List<int>()
            {
                (int)SlotsDFDCNumType.Number_1,
                (int)SlotsDFDCNumType.Number_2,
                (int)SlotsDFDCNumType.Number_3,
                (int)SlotsDFDCNumType.Number_4,
                (int)SlotsDFDCNumType.Number_5,
                (int)SlotsDFDCNumType.Number_6,
                (int)SlotsDFDCNumType.Number_7,
                (int)SlotsDFDCNumType.Number_16,
                (int)SlotsDFDCNumType.Number_17
            };
            allRandomItem.AddRange(new List<int>() { (int)SlotsDFDCNumType.Number_9, (int)SlotsDFDCNumType.Number_11, (int)SlotsDFDCNumType.Number_13, (int)SlotsDFDCNumType.Number_15 });
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                // Remove drops only the first match, which is enough because this list holds a
                // single Number_17.
                allRandomItem.Remove((int)SlotsDFDCNumType.Number_17);
            }
            return allRandomItem;
        }

        //获得免费游戏中获奖时的Slots元素
        public static List<int> GetFreeGameSlotsItem(int scrollColumn)
        {
            // The free-game pool keeps only Number_7, 16 and 17 plus the four symbols added below.
            var allRandomItem = new List<int>()
            {
                (int)SlotsDFDCNumType.Number_7,
                (int)SlotsDFDCNumType.Number_16,
                (int)SlotsDFDCNumType.Number_17
            };
            allRandomItem.AddRange(new List<int>() { (int)SlotsDFDCNumType.Number_9, (int)SlotsDFDCNumType.Number_11, (int)SlotsDFDCNumType.Number_13, (int)SlotsDFDCNumType.Number_15 });
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                allRandomItem.Remove((int)SlotsDFDCNumType.Number_17);
            }
            return allRandomItem;
        }

        //获取结果
        public static int[,] Result(IList<int> result)
        {
            // result needs at least 15 entries laid out as three rows of five. Column i takes
            // entries i, i+5 and i+10, giving num[column, row]; for example, entry 7 is row 1 of
            // column 2.
            int[,] num = new int[5, 3];
            for (int i = 0; i < 5; i++)
            {
                num[i, 0] = result[i];
                num[i, 1] = result[i + 5];
                num[i, 2] = result[i + 10];
            }
            return num;
        }

        

        //计算结果
        public static SlotsDFDCResult Calculate(IList<int> result)
        {
            // Walks the columns left to right from each distinct symbol in column 0 to find
            // winning lines. Number_17 matches any symbol and Number_16 matches none. Number_16
            // also pays as its own group when three or more appear.
            SlotsDFDCResult slotsResult = new SlotsDFDCResult();
            slotsResult.fu = new List<int>();
            slotsResult.luo = new List<int>();
            var num = Result(result);
            bool res = true;
            List<int> type = new List<int>();
            List<int> num1;
            // type collects the distinct symbols of column 0, and each one starts a candidate
            // line.
            for (int i = 0; i < 3; i++)
            {
                if (!type.Contains(num[0, i]))
                {
                    type.Add(num[0, i]);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (num[i, j] == (int)SlotsDFDCNumType.Number_17)
                    {
                        // Positions are numbered column*3+row, so input entry 1 (column 1, row 0)
                        // becomes position 3, and entry 7 (column 2, row 1) stays 7.
                        if (!slotsResult.fu.Contains(i * 3 + j))
                        {
                            slotsResult.fu.Add(i * 3 + j);
                        }
                    }
                    else if (num[i, j] == (int)SlotsDFDCNumType.Number_16)
                    {
                        if (!slotsResult.luo.Contains(i * 3 + j))
                        {
                            slotsResult.luo.Add(i * 3 + j);
                        }
                    }
                }
            }
            slotsResult.result = new List<List<int>>();
            num1 = new List<int>();
            foreach (var item in type)
            {
                // num1 is reused for each symbol, which is why every group is stored as a copy
                // below.
                num1.Clear();
                for (int i = 0; i < 5; i++)
                {
                    res = false;
                    for (int j = 0; j < 3; j++)
                    {
                        // Number_16 cells are skipped, so a Number_16 in column 0 never starts a
                        // line.
                        if (num[i, j] != (int)SlotsDFDCNumType.Number_16)
                        {
                            if (num[i, j] == (int)SlotsDFDCNumType.Number_17 || item == num[i, j])
                            {
                                num1.Add(i * 3 + j);
                                res = true;
                            }
                        }

                    }
                    if (!res)
                    {
                        // A column without a match ends the line: before column 3 the line is
                        // dropped, and from column 3 on the gathered positions count. For example,
                        // matches in columns 0, 1 and 2 with none in column 3 add those positions
                        // as one group.
                        if (i < 3)
                        {
                            break;
                        }
                        else
                        {
                            slotsResult.result.Add(new List<int>(num1));
                            break;
                        }
                    }
                    // Matching through column 4 adds the full five-column line.
                    if (i == 4)
                    {
                        slotsResult.result.Add(new List<int>(num1));
                    }
                }

            }
            // Three or more Number_16 cells form one extra group, wherever they sit.
            if (slotsResult.luo.Count >= 3)
            {
                slotsResult.result.Add(new List<int>(slotsResult.luo));
            }

            slotsResult.allResult = new List<int>();
            // allResult merges all groups without duplicates in first-seen order, so a Number_17
            // shared by two lines appears once.
            if (slotsResult.result.Count > 0)
            {
                slotsResult.allResult.AddRange(slotsResult.result[0]);
                for (int i = 1; i < slotsResult.result.Count; i++)
                {
                    foreach (var item in slotsResult.result[i])
                    {
                        if (!slotsResult.allResult.Contains(item))
                        {
                            slotsResult.allResult.Add(item);
                        }
                    }
                }
            }
            slotsResult.LuoRsult = new List<int>();
            // LuoRsult stays empty unless Number_16 appeared at least three times.
            if (slotsResult.luo.Count >= 3)
            {
                slotsResult.LuoRsult.AddRange(slotsResult.luo);
            }
            return slotsResult;
        }

        /// <summary>
        /// Builds the reveal order for the jackpot pick game. result appears exactly three times,
        /// and extras come from pools that hold every other type twice with result removed, so no
        /// other type reaches three. Symbol 2 gives only the three copies, symbols 3 to 5 widen the
        /// pool, and any other symbol gives an empty list.
        /// </summary>
        public static List<int> GetJPResult(int result, int  symbol)
        {
            List<int> num1 = new List<int>();
            switch (symbol)
            {
                case 2:
                    num1.AddRange(new List<int>() {result,result,result });
                    break;
                case 3:
                    // count1 is the total length of the list; anything above 3 is made up of drawn
                    // extras.
                    int count1 = RandomHelper.RandomNumber(3, 6);
                    num1.AddRange(new List<int>() { result, result, result });
                    if (count1 > 3)
                    {
                        List<int> randomIndex = new List<int>()
                    {
                        (int)DFDC_JPType.Mini,
                        (int)DFDC_JPType.Mini,
                        (int)DFDC_JPType.Major,
                        (int)DFDC_JPType.Major,
                    };
                        // Taking result out of the pool keeps it from gaining a fourth copy.
                        for (int i = randomIndex.Count - 1; i >= 0; i--)
                        {
                            if (randomIndex[i] == result)
                            {
                                randomIndex.RemoveAt(i);
                            }
                        }
                        // Example: result Mini with count1 5 leaves the pool Major, Major; both
                        // are drawn, and each is inserted at a random position among the entries
                        // already there.
                        for (int i = 0; i < count1 - 3; i++)
                        {
                            int index = RandomHelper.RandomNumber(0, randomIndex.Count);
                            num1.Insert(RandomHelper.RandomNumber(0, num1.Count), randomIndex[index]);
                            // Each drawn entry leaves the pool, so no type is drawn more than
                            // twice.
                            randomIndex.RemoveAt(index);
                        }
                    }
                    break;
                case 4:
                    int count2 = RandomHelper.RandomNumber(3, 8);
                    num1.AddRange(new List<int>() { result, result, result });
                    if (count2 > 3)
                    {
                        List<int> randomIndex = new List<int>()
                        {
                            (int)DFDC_JPType.Mini,
                            (int)DFDC_JPType.Mini,
                            (int)DFDC_JPType.Major,
                            (int)DFDC_JPType.Major,
                            (int)DFDC_JPType.Grand,
                            (int)DFDC_JPType.Grand,
                        };
                        for (int i = randomIndex.Count - 1; i >= 0; i--)
                        {
                            if (randomIndex[i] == result)
                            {
                                randomIndex.RemoveAt(i);
                            }
                        }
                        for (int i = 0; i < count2 - 3; i++)
                        {
                            int index = RandomHelper.RandomNumber(0, randomIndex.Count);
                            num1.Insert(RandomHelper.RandomNumber(0, num1.Count), randomIndex[index]);
                            randomIndex.RemoveAt(index);
                        }
                    }
                    break;
                case 5:
                    // With symbol 5 the pool spans Mini, Major, Grand and Mega, two of each before
                    // result is removed.
                    int count3 = RandomHelper.RandomNumber(3, 10);
                    num1.AddRange(new List<int>() { result, result, result });
                    if (count3 > 3)
                    {
                        List<int> randomIndex = new List<int>()
                        {
                            (int)DFDC_JPType.Mini,
                            (int)DFDC_JPType.Mini,
                            (int)DFDC_JPType.Major,
                            (int)DFDC_JPType.Major,
                            (int)DFDC_JPType.Grand,
                            (int)DFDC_JPType.Grand,
                            (int)DFDC_JPType.Mega,
                            (int)DFDC_JPType.Mega,
                        };
                        for (int i = randomIndex.Count - 1; i >= 0; i--)
                        {
                            if (randomIndex[i] == result)
                            {
                                randomIndex.RemoveAt(i);
                            }
                        }
                        for (int i = 0; i < count3 - 3; i++)
                        {
                            int index = RandomHelper.RandomNumber(0, randomIndex.Count);
                            num1.Insert(RandomHelper.RandomNumber(0, num1.Count), randomIndex[index]);
                            randomIndex.RemoveAt(index);
                        }
                    }
                    break;
            }
            return num1;
        }
    }

    /// <summary>
    /// Output of Calculate; every position in it is numbered column*3+row.
    /// </summary>
    public class SlotsDFDCResult
    {
        public List<List<int>> result; //结果列表组
        /// <summary>
        /// Positions of every Number_17 cell.
        /// </summary>
        public List<int> fu; //出现的fu列表
        public List<int> allResult; //所有结果
        /// <summary>
        /// Positions of every Number_16 cell, however many there are.
        /// </summary>
        public List<int> luo; //出现的luo列表
        public List<int> LuoRsult; //出现luo的位置信息
    }

    /// <summary>
    /// Free-game state restored after a reconnect. The reconnect request fills Bet, Result,
    /// CurrentTotalCount, UsedCount and Gold, and leaves IsHaveSelectTimes and Symbol at their
    /// defaults.
    /// </summary>
    public class SlotsReconnectInfo
    {
        public long Bet { get; set; }
        /// <summary>
        /// Starts as an empty list, so Result is never null when it isn't set.
        /// </summary>
        public IList<int> Result { get; set; } = new List<int>();

        public long Gold { get; set; }
        public bool IsHaveSelectTimes { get; set; }
        public int CurrentTotalCount { get; set; }

        public int UsedCount { get; set; }
        public int Symbol { get; set; }
    }
}
