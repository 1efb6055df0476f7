/*
 * Client-side helper for a slot game with five columns and three rows. It sends the game's server
 * requests and pushes each reply into the FUIPigBankMainComponent found on Game.Scene. It also
 * turns a 15-value spin result into per-column and per-line data. Spin results arrive row by row:
 * Result reshapes them into a [column, row] array, and Transform flattens that array column by
 * column, so every cell index used by Lines, Calculate and the bank and pig lists is column*3+row.
 * GetGoldType classifies each column's run of value-10 cells, and GetGoldTweenType turns those
 * classes into per-column moves.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// The only stored state is the two static readonly tables; every method otherwise works on its
    /// arguments and on components it looks up at call time.
    /// </summary>
    public static class SlotsPigBankHelper
    {
        /// <summary>
        /// Maps each position class returned by GetGoldType to a short list of numbers: classes
        /// touching the top use 3 and 4, those touching the bottom use 4 and 5, Center uses all
        /// three and None is empty. No method in this class reads it.
        /// </summary>
        public static readonly Dictionary<E_ThreeGoldPosType, List<int>> ThreeGoldDic = new Dictionary<E_ThreeGoldPosType, List<int>>
        {
            {E_ThreeGoldPosType.None, new List<int>()},
            {E_ThreeGoldPosType.Top_One, new List<int>() {3}},
            {E_ThreeGoldPosType.Top_Two, new List<int>() {3, 4}},
            {E_ThreeGoldPosType.Center, new List<int>() {3, 4, 5}},
            {E_ThreeGoldPosType.Bottom_Two, new List<int>() {4, 5}},
            {E_ThreeGoldPosType.Bottom_One, new List<int>() {5}}
        };

        /// <summary>
        /// The 50 paylines checked by Calculate. Each entry lists one cell per column from left to
        /// right, as column-major indices (column*3+row, so 0-2 is the first column and 12-14 the
        /// last). For example, {1,4,7,10,13} is the middle row straight across, and {0,4,8,10,12}
        /// dips from the top row to the bottom row and back. An entry's position in this list is
        /// the line number used as the key in result_Dic.
        /// </summary>
        private static readonly List<List<int>> Lines = new List<List<int>>
        {
            new List<int>{1, 4, 7, 10, 13},
            new List<int>{0, 3, 6, 9, 12},
            new List<int>{2, 5, 8, 11, 14},
            new List<int>{0, 4, 8, 10, 12},
            new List<int>{2, 4, 6, 10, 14},
            new List<int>{0, 3, 7, 9, 12},
            new List<int>{2, 5, 7, 11, 14},
            new List<int>{1, 5, 8, 11, 13},
            new List<int>{1, 3, 6, 9, 13},
            new List<int>{0, 5, 8, 11, 12},
            new List<int>{2, 3, 6, 9, 14},
            new List<int>{0, 4, 6, 10, 12},
            new List<int>{2, 4, 8, 10, 14},
            new List<int>{1, 4, 6, 10, 13},
            new List<int>{1, 4, 8, 10, 13},
            new List<int>{1, 3, 7, 9, 13},
            new List<int>{1, 5, 7, 11, 13},
            new List<int>{0, 4, 7, 10, 12},
            new List<int>{2, 4, 7, 10, 14},
            new List<int>{1, 3, 8, 9, 13},
            new List<int>{0, 5, 6, 11, 12},
            new List<int>{2, 3, 8, 9, 14},
            new List<int>{0, 3, 8, 9, 12},
            new List<int>{2, 5, 6, 11, 14},
            new List<int>{1, 5, 6, 11, 13},
            new List<int>{0, 3, 6, 10, 14},
            new List<int>{2, 5, 8, 10, 12},
            new List<int>{0, 4, 8, 11, 14},
            new List<int>{2, 4, 6, 9, 12},
            new List<int>{1, 3, 7, 11, 13},
            new List<int>{1, 5, 7, 9, 14},
            new List<int>{0, 3, 7, 11, 14},
            new List<int>{2, 5, 7, 9, 12},
            new List<int>{0, 3, 7, 11, 13},
            new List<int>{2, 5, 7, 9, 13},
            new List<int>{1, 4, 7, 10, 12},
            new List<int>{1, 4, 7, 10, 14},
            new List<int>{0, 4, 6, 10, 14},
            new List<int>{2, 4, 8, 10, 12},
            new List<int>{0, 4, 8, 10, 14},
            new List<int>{1, 4, 7, 9, 12},
            new List<int>{0, 3, 6, 9, 13},
            new List<int>{2, 5, 8, 11, 13},
            new List<int>{1, 5, 8, 11, 14},
            new List<int>{1, 3, 6, 9, 12},
            new List<int>{1, 4, 6, 9, 12},
            new List<int>{1, 4, 8, 11, 14},
            new List<int>{0, 4, 7, 10, 14},
            new List<int>{2, 4, 7, 10, 12},
            new List<int>{1, 4, 7, 11, 14}
        };

        /// <summary>
        /// 查询对应投注档位
        /// </summary>
        /// <returns></returns>
        public static int FindTargetIndex(long bet)
        {
            // Maps a bet amount to a zero-based stake slot: the first config whose rate equals bet
            // gives Id - 1, so a match on the config with Id 3 returns 2.
            List<PigBank_Configs> configs = PigBankEnumDefine.GetConfigs();
            for (int i = 0; i < configs.Count; i++)
            {
                if (configs[i].rate == bet)
                {
                    return (int) configs[i].Id - 1;
                }
            }

            // When no config matches the bet, this falls back to slot 0, the same value as a match
            // on Id 1, so callers cannot tell a miss from the first slot.
            return 0;
        }

        /// <summary>
        /// Loads the table state when the game opens. An error reply is logged and leaves the UI
        /// untouched. Exceptions from the call or from the UI update are caught and logged, so the
        /// awaiting caller never sees a failure.
        /// </summary>
        public static async ETTask EnterGameAsync()
        {
            try
            {
                //进入游戏的逻辑
                MP2C_TableSlotsPiggyBankerInfo mp2C_TableSlotsPiggyBankerInfo =
                    (MP2C_TableSlotsPiggyBankerInfo) await SessionComponent.Instance.Session.Call(
                        new C2MP_TableSlotsPiggyBankerInfo());
                if (mp2C_TableSlotsPiggyBankerInfo.Error != 0)
                {
                    Log.Error("MP2C_TableSlotsPiggyBankerInfo：" + mp2C_TableSlotsPiggyBankerInfo.Error);
                    return;
                }

                //设置押注档位跟金币数 总金额 大奖                
                FUIPigBankMainComponent pigBankMainComponent = Game.Scene.GetComponent<FUIPigBankMainComponent>();
                // The server's bet amount is converted into the stake-slot index by
                // FindTargetIndex before being passed on, so an unknown bet lands on slot 0.
                pigBankMainComponent.SetJpAndGold(mp2C_TableSlotsPiggyBankerInfo.Gold,
                    FindTargetIndex(mp2C_TableSlotsPiggyBankerInfo.Bet), mp2C_TableSlotsPiggyBankerInfo.Major,
                    mp2C_TableSlotsPiggyBankerInfo.Grand);
                // Music starts only after a successful reply has filled the UI; an error reply
                // returns before reaching this line.
                MusicSoundComponent.Instance.PlayMusic("bg_pigbank_mainGame");
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Send does not wait for a reply: nothing here checks a result, and the method returns at
        /// once.
        /// </summary>
        public static void Settle(long bet)
        {
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsPiggyBanker() {Bet = bet});
        }

        public static async ETTask SwitchBet(long bet)
        {
            try
            {
                // Switching the stake only refreshes the Major and Grand values from the reply;
                // gold and the slot index are not changed here.
                var info =
                    await SessionComponent.Instance.Session.Call(new C2MP_SlotsPiggyBanker_Switch_Bet() {Bet = bet}) as
                        MP2C_SlotsPiggyBanker_Switch_Bet;
                if (info.Error != 0)
                {
                    Log.Error("MP2C_SlotsPiggyBanker_Switch_Bet：" + info.Error);
                    return;
                }

                Game.Scene.GetComponent<FUIPigBankMainComponent>().SetJp(info.Major, info.Grand);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public static async ETTask RequestReconnectFreeGameInfo()
        {
            try
            {
                var info =
                    await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Slots_Reconnect()) as
                        MP2C_FreeGame_Slots_Reconnect;
                if (info.Error != 0)
                {
                    Log.Error("C2MP_FreeGame_Slots_Reconnect：" + info.Error);
                    return;
                }

                // Only a reply with State 0 triggers a restore; any other state returns silently.
                if (info.State == 0)
                {
                    // IsHaveSelectTimes is derived as true whenever CurrentTotalCount is nonzero,
                    // e.g. 8 total with 3 used gives true, and 0 total gives false. Result is
                    // taken from a MessageHelper.Clone of the whole reply rather than read from
                    // info directly.
                    var msg = new SlotsReconnectInfo()
                    {
                        Bet = info.Bet,
                        Result = MessageHelper.Clone(info).Result,
                        IsHaveSelectTimes = info.CurrentTotalCount != 0,
                        CurrentTotalCount = info.CurrentTotalCount,
                        UsedCount = info.UsedCount,
                        Gold = info.Gold
                    };

                    //初始化玩法
                    Game.Scene.GetComponent<FUIPigBankMainComponent>()?.ReloadInit(msg);

                    // The restore runs in two phases. ReloadInit runs immediately to set up the
                    // reels, while Reload runs only when the player confirms the dialog. Both use
                    // the same msg and look the component up again, so if the component is gone at
                    // either point, the null-conditional skips that step.
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
                    {
                        //打开game 后直接滚动
                        Game.Scene.GetComponent<FUIPigBankMainComponent>()?.Reload(msg);
                    });
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Unlike the enter, switch and reconnect requests, the three requests below have no
        /// try/catch, so a failed Call or a failed cast propagates to the awaiting caller.
        /// </summary>
        public static async ETTask RequestBonusGameInfoAsync()
        {
            MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus info =
                (MP2C_FreeGame_Select_SlotsPiggyBanker_Bonus) await SessionComponent.Instance.Session.Call(
                    new C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus());
            if (info.Error != 0)
            {
                //接口协议错误，关闭加载完框
                Game.EventSystem.Run("HideWaiting");
                Log.Error("C2MP_FreeGame_Select_SlotsPiggyBanker_Bonus：" + info.Error);
                return;
            }

            // Only State 0 passes BonusInfo on, and a missing main component is tolerated.
            if (info.State == 0)
            {
                FUIPigBankMainComponent pigBankMainComponent = Game.Scene.GetComponent<FUIPigBankMainComponent>();
                if (pigBankMainComponent != null)
                {
                    pigBankMainComponent.SetResultForSelectBonus(info.BonusInfo);
                }
            }
        }

        public static async ETTask RequestSelectFreeGameInfoAsync()
        {
            MP2C_FreeGame_Select_SlotsPiggyBanker info =
                (MP2C_FreeGame_Select_SlotsPiggyBanker) await SessionComponent.Instance.Session.Call(
                    new C2MP_FreeGame_Select_SlotsPiggyBanker());
            if (info.Error != 0)
            {
                //接口协议错误，关闭加载完框
                Game.EventSystem.Run("HideWaiting");
                Log.Error("C2MP_FreeGame_Select_SlotsPiggyBanker：" + info.Error);
                return;
            }

            // SetResultForSelectFreeGame takes no data from the reply, so the reply only gates the
            // update on Error and State.
            if (info.State == 0)
            {
                FUIPigBankMainComponent pigBankMainComponent = Game.Scene.GetComponent<FUIPigBankMainComponent>();
                if (pigBankMainComponent != null)
                {
                    pigBankMainComponent.SetResultForSelectFreeGame();
                }
            }
        }

        public static async ETTask RequestFreeGameInfoAsync()
        {
            MP2C_FreeGame_SlotsPiggyBanker info =
                (MP2C_FreeGame_SlotsPiggyBanker) await SessionComponent.Instance.Session.Call(
                    new C2MP_FreeGame_SlotsPiggyBanker());
            if (info.Error != 0)
            {
                //接口协议错误，关闭加载完框
                Game.EventSystem.Run("HideWaiting");
                Log.Error("C2MP_FreeGame_SlotsPiggyBanker：" + info.Error);
                return;
            }

            // Unlike the two selection requests, State is not checked here; it is forwarded with
            // the rest of the reply to SetFreeGameResult.
            FUIPigBankMainComponent pigBankMainComponent = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (pigBankMainComponent != null)
            {
                pigBankMainComponent.SetFreeGameResult(info.State, info.Info, info.AwardNoticeId, info.Type,
                    info.BonusInfo);
            }
        }

        /// <summary>
        /// Classifies each of the five columns with the randomized normal-game rules and returns
        /// one entry per column, left to right.
        /// </summary>
        public static List<E_ThreeGoldPosType> GetGoldType(IList<int> result)
        {
            List<E_ThreeGoldPosType> res = new List<E_ThreeGoldPosType>();

            int[,] resultArray = Result(result);
            for (int i = 0; i < 5; i++)
            {
                res.Add(GetGoldType(new int[] {resultArray[i, 0], resultArray[i, 1], resultArray[i, 2]}));
            }

            return res;
        }

        /// <summary>
        /// In this free-game variant, a column counts only when all three of its cells are 10, so
        /// the list holds only Center or None.
        /// </summary>
        public static List<E_ThreeGoldPosType> GetGoldTypeForFreeGame(IList<int> result)
        {
            List<E_ThreeGoldPosType> res = new List<E_ThreeGoldPosType>();

            int[,] resultArray = Result(result);
            for (int i = 0; i < 5; i++)
            {
                res.Add(GetGoldTypeForFreeGame(new int[] {resultArray[i, 0], resultArray[i, 1], resultArray[i, 2]}));
            }

            return res;
        }

        /// <summary>
        /// 获取移动块的类型
        /// </summary>
        /// <returns></returns>
        public static List<E_ThreeGoldTweenPosType> GetGoldTweenType(List<E_ThreeGoldPosType> type_List,
            bool isFreeGame)
        {
            List<E_ThreeGoldTweenPosType> tween_List = new List<E_ThreeGoldTweenPosType>();

            // Outside free games the answer is always five None entries, whatever type_List holds.
            if (!isFreeGame)
            {
                for (int i = 0; i < 5; i++)
                {
                    tween_List.Add(E_ThreeGoldTweenPosType.None);
                }

                return tween_List;
            }

            // In free games the output has one entry per input, so its length follows
            // type_List.Count rather than a fixed 5.
            for (int i = 0; i < type_List.Count; i++)
            {
                if (type_List[i] == E_ThreeGoldPosType.Center)
                {
                    // Each Center column draws separately: a RandomHelper.RandomNumber(1, 100)
                    // result above 30 gives Up_Two, otherwise Up_One, so two Center columns in the
                    // same spin can move differently.
                    if (ETModel.RandomHelper.RandomNumber(1, 100) > 30)
                    {
                        tween_List.Add(E_ThreeGoldTweenPosType.Up_Two);
                    }
                    else
                    {
                        tween_List.Add(E_ThreeGoldTweenPosType.Up_One);
                    }
                }
                else
                {
                    tween_List.Add(E_ThreeGoldTweenPosType.None);
                }
            }

            return tween_List;
        }


        /// <summary>
        /// 根据三行一列的数据计算相应的Goldtype类型
        /// </summary>
        /// <param name="result">三行一列</param>
        /// <returns></returns>
        public static E_ThreeGoldPosType GetGoldTypeForFreeGame(int[] result)
        {
            //计算片段1
            int itemCount = 0; //中间的BonusItem个数，一共3个

            // Counts 10s anywhere in the array regardless of order. With the three-cell input,
            // only a full column reaches 3; a longer array containing three 10s would also return
            // Center.
            for (int i = 0; i < result.Length; i++)
            {
                if (result[i] == 10)
                {
                    itemCount++;
                }
            }

            if (itemCount == 3)
            {
                return E_ThreeGoldPosType.Center;
            }

            return E_ThreeGoldPosType.None;
        }

        /// <summary>
        /// 根据三行一列的数据计算相应的Goldtype类型
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static E_ThreeGoldPosType GetGoldType(int[] result)
        {
            //计算片段1
            if (result[0] == 10)
            {
                // Index 0 is the top row, as built by Result. A full column gives Center, and the
                // top two cells alone give Top_Two.
                if (result[1] == 10)
                {
                    if (result[2] == 10)
                    {
                        return E_ThreeGoldPosType.Center;
                    }
                    else
                    {
                        return E_ThreeGoldPosType.Top_Two;
                    }
                }
                else
                {
                    // When the top cell is 10 but the middle is not, a random draw picks Top_One
                    // or None and the bottom cell is never examined. So {10, 3, 10} yields Top_One
                    // or None, never Bottom_One.
                    if (ETModel.RandomHelper.RandomNumber(1, 100) > 30)
                    {
                        return E_ThreeGoldPosType.Top_One;
                    }
                    else
                    {
                        return E_ThreeGoldPosType.None;
                    }
                }
            }

            //计算片段2
            if (result[1] == 10)
            {
                // The top cell is not 10 at this point. Middle and bottom both 10 give Bottom_Two,
                // and a lone middle 10 always gives None, without a draw.
                if (result[2] == 10)
                {
                    return E_ThreeGoldPosType.Bottom_Two;
                }
                else
                {
                    return E_ThreeGoldPosType.None;
                }
            }

            //计算片段3
            if (result[2] == 10)
            {
                // Only the bottom cell is 10 here. As with a lone top cell, a draw above 30 gives
                // Bottom_One, otherwise None, so the same spin can be classified differently on
                // each call.
                if (ETModel.RandomHelper.RandomNumber(1, 100) > 30)
                {
                    return E_ThreeGoldPosType.Bottom_One;
                }
                else
                {
                    return E_ThreeGoldPosType.None;
                }
            }

            // No cell in the column is 10.
            return E_ThreeGoldPosType.None;
        }

        //常规游戏跳板图标
        public static List<int> GetNormalSlotsItem(int scrollColumn)
        {
            // The twelve symbol ids used as filler while a normal-game column scrolls.
            List<int> tempList = new List<int>()
            {
                (int) NormalItemType.Fish_1,
                (int) NormalItemType.Fish_2,
                (int) NormalItemType.Fish_3,
                (int) NormalItemType.Fish_4,
                (int) NormalItemType.Fish_5,
                (int) NormalItemType.Ten,
                (int) NormalItemType.J,
                (int) NormalItemType.Q,
                (int) NormalItemType.K,
                (int) NormalItemType.A,
                (int) NormalItemType.Piggy,
                (int) NormalItemType.Bank,
            };
            if (scrollColumn == 0)
            {
                // For the first column, id 10 is dropped. List.Remove matches by value, not by
                // position, and does nothing if no entry equals 10.
                tempList.Remove(10);
            }

            return tempList;
        }

        //免费游戏跳板图标
        public static List<int> GetFreeGameSlotsItem(int scrollColumn)
        {
            List<int> tempList = new List<int>()
            {
                (int) FreeGameItemType.Fish_1,
                (int) FreeGameItemType.Fish_2,
                (int) FreeGameItemType.Fish_3,
                (int) FreeGameItemType.Fish_4,
                (int) FreeGameItemType.Fish_5,
                (int) FreeGameItemType.Ten,
                (int) FreeGameItemType.J,
                (int) FreeGameItemType.Q,
                (int) FreeGameItemType.K,
                (int) FreeGameItemType.A,
                (int) FreeGameItemType.Piggy,
                (int) FreeGameItemType.Bank
            };
            if (scrollColumn == 0)
            {
                // For the first free-game column, ids 10 and 13 are dropped by value; each Remove
                // takes out at most one matching entry.
                tempList.Remove(10);
                tempList.Remove(13);
            }

            return tempList;
        }

        //BonusGame游戏跳板图标
        public static List<int> GetBonusGameSlotsItem()
        {
            // Eleven ids: the normal list without A, and with no per-column filtering.
            List<int> tempList = new List<int>()
            {
                (int) NormalItemType.Fish_1,
                (int) NormalItemType.Fish_2,
                (int) NormalItemType.Fish_3,
                (int) NormalItemType.Fish_4,
                (int) NormalItemType.Fish_5,
                (int) NormalItemType.Ten,
                (int) NormalItemType.J,
                (int) NormalItemType.Q,
                (int) NormalItemType.K,
                (int) NormalItemType.Piggy,
                (int) NormalItemType.Bank
            };

            return tempList;
        }

        public static int[,] Result(IList<int> result)
        {
            // The input is read row by row, five values per row, so it needs at least 15 entries;
            // any extras are ignored. The output is indexed [column, row], so input[6] (row 1,
            // column 1) lands at [1, 1].
            int[,] twoDimensional = new int[5, 3];

            for (int i = 0; i < 5; i++)
            {
                twoDimensional[i, 0] = result[i];
                twoDimensional[i, 1] = result[i + 5];
                twoDimensional[i, 2] = result[i + 10];
            }

            return twoDimensional;
        }

        public static List<int> Transform(IList<int> result)
        {
            List<int> indics = new List<int>();
            int[,] twoDimensional = Result(result);
            // The loops walk column first, then row, so the flattened list is column-major:
            // input[6] ends at position 1*3+1 = 4, and input[5] (row 1, column 0) ends at position
            // 1.
            int upper = twoDimensional.GetUpperBound(0);
            int right = twoDimensional.GetUpperBound(1);
            for (int i = twoDimensional.GetLowerBound(0); i <= upper; i++)
            {
                for (int j = twoDimensional.GetLowerBound(1); j <= right; j++)
                {
                    int v = twoDimensional[i, j];
                    indics.Add(v);
                }
            }

            return indics;
        }

        /// <summary>
        /// 通过结果算出bank pig bank数最大bank个数
        /// </summary>
        /// <param name="result"></param>
        public static SlotsPigBankResult Calculate(IList<int> result)
        {
            // Builds a fresh result: finalResult is the column-major list that Lines indexes into,
            // bank and pig collect column-major cell indices, and result_Dic is keyed by line
            // number.
            SlotsPigBankResult resultRes = new SlotsPigBankResult();
            resultRes.bank = new List<int>();
            resultRes.pig = new List<int>();
            resultRes.finalResult = Transform(result);
            resultRes.result_Dic = new Dictionary<int, List<int>>();
            int[,] resultArray = Result(result);
            //计算出所有的bank pig bank的数量
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Cells are compared with NormalItemType ids. Each cell index i*3+j is visited
                    // once, so the Contains checks never find a duplicate here.
                    if (resultArray[i, j] == (int) NormalItemType.Bank)
                    {
                        if (!resultRes.bank.Contains(i * 3 + j))
                        {
                            resultRes.bank.Add(i * 3 + j);
                        }
                    }

                    if (resultArray[i, j] == (int) NormalItemType.Piggy)
                    {
                        if (!resultRes.pig.Contains(i * 3 + j))
                        {
                            resultRes.pig.Add(i * 3 + j);
                        }
                    }
                }
            }

            //计算所有线
            for (int i = 0; i < Lines.Count; i++)
            {
                // mark holds the symbol this line pays on. It stays 0 while the line shows only
                // 10s, so a 10 matches any symbol.
                int mark = 0;
                List<int> res = new List<int>();
                for (int j = 0; j < Lines[i].Count; j++)
                {
                    int line_index = Lines[i][j];

                    // The first cell that is not 10, Bank or Piggy sets mark. A leading Bank or
                    // Piggy cell leaves mark at 0 and then fails the check below unless its id
                    // equals 0, which ends the line.
                    if (mark == 0 &&
                        resultRes.finalResult[line_index] != 10 &&
                        resultRes.finalResult[line_index] != (int) NormalItemType.Bank &&
                        resultRes.finalResult[line_index] != (int) NormalItemType.Piggy
                    )
                    {
                        mark = resultRes.finalResult[line_index];
                    }

                    // The run stops at the first cell that is neither the marked symbol nor 10,
                    // and later cells are ignored, so wins only count from the leftmost column.
                    if (resultRes.finalResult[line_index] != mark
                        && resultRes.finalResult[line_index] != 10
                    )
                    {
                        break;
                    }

                    res.Add(line_index);

                    if (mark == 9)
                    {
                        if (res.Count >= 2)
                            resultRes.result_Dic[i] = res;
                    }
                    else
                    {
                        if (res.Count >= 3)
                            resultRes.result_Dic[i] = res;
                    }
                }
            }

            // The Bank count sets the bonus and free-game counts: 3 gives 5 and 10, 4 gives 7 and
            // 15, 5 gives 10 and 25. Fewer than three Banks, or more than five anywhere on the
            // board, leave both counts as the new object holds them.
            if (resultRes.bank.Count >= 3)
            {
                if (resultRes.bank.Count == 3)
                {
                    resultRes.BonusGameCount = 5;
                    resultRes.FreeGameCount = 10;
                }
                else if (resultRes.bank.Count == 4)
                {
                    resultRes.BonusGameCount = 7;
                    resultRes.FreeGameCount = 15;
                }
                else if (resultRes.bank.Count == 5)
                {
                    resultRes.BonusGameCount = 10;
                    resultRes.FreeGameCount = 25;
                }
            }

            return resultRes;
        }

        /// <summary>
        /// Loads a prefab by name from the "slots_pigbank/effect.unity3d" bundle through
        /// ResourcesComponent and returns a new instance. Each call creates a separate object that
        /// the caller owns.
        /// </summary>
        public static GameObject GetEffectAssect(string prefab)
        {
            return UnityEngine.Object.Instantiate(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>()
                    .GetAsset("slots_pigbank/effect.unity3d", prefab)
                as GameObject);
        }
    }
}
