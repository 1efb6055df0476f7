/*
 * Client-side helpers for the WL_2 slots game: server calls for entering, reconnecting, settling
 * and free-game steps, reel symbol pools per column, and local scoring of a 15-cell result. The
 * async calls each send a request, log and stop on any error code, and then push the reply into
 * the scene's FUIWL_2 components, most of them only when the reply state is 0. Calculate turns a
 * flat result into winning lines, coin cells and light-effect columns, addressing each cell as
 * column * 3 + row.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public static class SlotsWL_2Helper
    {
        /// <summary>
        /// Scans the bet rate configs for one whose rate equals bet and returns its Id minus one,
        /// so a match with Id 3 gives 2; with no match it returns 0, the same as the first entry.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            IGameConfig[] configs = WL_2EnumDefine.GetRates();
            for (int i = 0; i < configs.Length; i++)
            {
                if ((configs[i] as WL_2YaFenRateConfig).rate == bet)
                {
                    return (int)(configs[i] as WL_2YaFenRateConfig).Id - 1;
                }
            }
            return 0;
        }

        //-------------------------------------进入游戏----------------------------------

        /// <summary>
        /// 进入游戏
        /// </summary>
        public static async ETTask EnterGameAsync()
        {
            try
            {
                MP2C_TableSlotsWL2Info info = (MP2C_TableSlotsWL2Info)await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsWL2Info(), true);
                if (info.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("MP2C_TableSlotsInfo：" + info.Error);
                    return;
                }
                // Gold and the bet slot found from the server's bet are pushed into the main
                // screen before the background music starts.
                Game.Scene.GetComponent<FUIWL_2MainComponent>().SetJpAndGold(info.Gold, FindTargetIndex(info.Bet));
                MusicSoundComponent.Instance.PlayMusic("bg_wl_2main");
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 断线回来重连是否有免费游戏
        /// </summary>
        /// <returns></returns>
        public static async ETTask RequestReconnectFreeGameInfo()
        {
            try
            {
                MP2C_FreeGame_Slots_Reconnect info = (MP2C_FreeGame_Slots_Reconnect)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Slots_Reconnect(), true);
                if (info.Error != ErrorCode.ERR_Success)
                {
                    Log.Error("C2MP_FreeGame_Slots_Reconnect：" + info.Error);
                    return;
                }
                //重新初始化界面 弹窗询问
                if (info.State == 0)
                {
                    // A nonzero CurrentTotalCount sets IsHaveSelectTimes; the same info object
                    // feeds both the immediate ReloadInit and the Reload run after the player
                    // confirms.
                    SlotsReconnectInfo slotsReconnectInfo = new SlotsReconnectInfo()
                    {
                        Bet = info.Bet,
                        Result = MessageHelper.Clone(info).Result,
                        IsHaveSelectTimes = info.CurrentTotalCount != 0,
                        CurrentTotalCount = info.CurrentTotalCount,
                        UsedCount = info.UsedCount,
                        Gold = info.Gold,
                        Symbol = info.Symbol,
                    };
                    Game.Scene.GetComponent<FUIWL_2MainComponent>()?.ReloadInit(slotsReconnectInfo);
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
                    {
                        // If the main component is absent when the dialog is confirmed, the ?.
                        // makes this a no-op.
                        Game.Scene.GetComponent<FUIWL_2MainComponent>()?.Reload(slotsReconnectInfo);
                    });
                }
            }
            catch (System.Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// 请求Slots结算
        /// </summary>
        /// <param name="bet"></param>
        public static void Settle(long bet)
        {
            // Send does not wait for a reply, so nothing here knows whether the settle succeeded.
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsWL2 { Bet = bet });
        }

        private static int LongTypeToSelectItem(E_WL_2LongType longType)
        {
            // Maps a dragon type to its symbol id as 18 minus the enum value, so a value of 4
            // gives 14; GetFreeGameSlotsItem uses the same formula.
            return 18 - (int)longType;
        }

        /// <summary>
        /// 通知服务器选择龙的类型
        /// </summary>
        public static async ETTask RequestSelectLongType(E_WL_2LongType longType)
        {
            // Unlike the enter and reconnect calls, there is no try/catch here, so a failed call
            // throws to the caller.
            MP2C_FreeGame_Select_SlotsWL2 info = (MP2C_FreeGame_Select_SlotsWL2)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Select_SlotsWL2() { SelectItem = LongTypeToSelectItem(longType) }, true);
            if (info.Error != ErrorCode.ERR_Success)
            {
                Log.Error("C2MP_FreeGame_Select_SlotsWLL：" + info.Error);
                return;
            }
            if (info.State == 0)
            {
                Game.Scene.GetComponent<FUIWL_2FreeGameComponent>()?.DelayHide();
            }
        }

        /// <summary>
        /// 请求免费游戏
        /// </summary>
        /// <returns></returns>
        public static async ETTask RequestFreeGameInfo()
        {
            MP2C_FreeGame_SlotsWL2 info = (MP2C_FreeGame_SlotsWL2)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsWL2(), true);
            if (info.Error != ErrorCode.ERR_Success)
            {
                Log.Error("MP2C_FreeGame_SlotsWL_2：" + info.Error);
                return;
            }
            // Only state 0 is acted on; other states return without touching the UI.
            switch (info.State)
            {
                case 0:
                    FUIWL_2MainComponent mainComponent = Game.Scene.GetComponent<FUIWL_2MainComponent>();
                    if (mainComponent != null)
                    {
                        mainComponent.SetResult(info.State, info.FreeGame, info.AwardNoticeId, true);
                        // The flower effect is played with the dragon odds from the same reply
                        // that was just passed to SetResult.
                        mainComponent.FSMComponent.PlayFlower(info.FreeGame.DragonOdds);
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the symbol pool for one reel; repeated ids make those symbols more likely when
        /// picked from the list. Second_Prize triples 12 and 13, Small_Prize triples 1 to 6, and
        /// Reel_Random holds each id once. Any other type leaves the list empty.
        /// </summary>
        public static System.Collections.Generic.List<int> GetWL_2RandomSlotsItem(int scrollColumn, E_Slots_CardRandomType type)
        {
            System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
            switch (type)
            {
                case E_Slots_CardRandomType.Second_Prize:
                    result = new System.Collections.Generic.List<int>()
                    {
                        1, 2, 3, 4,5,6,8,9,10,11,12,12,12,13,13,13
                    };
                    break;
                case E_Slots_CardRandomType.Small_Prize:
                    result = new System.Collections.Generic.List<int>()
                    {
                        1, 1,1,2,2,2,3,3,3,4,4,4,5,5,5,6,6,6,8,9,10,11,12,13
                    };
                    break;
                case E_Slots_CardRandomType.Reel_Random:
                    result = new System.Collections.Generic.List<int>()
                    {
                        1,2,3,4,5,6,8,9,10,11,12,13
                    };
                    break;
            }
            // Columns 0 and 4 never offer symbol 13; the loop runs backwards so RemoveAt does not
            // skip the next element.
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                for (int i = result.Count - 1; i >= 0; i--)
                {
                    if (result[i] == 13)
                    {
                        result.RemoveAt(i);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The plain pool holds each of 1–6 and 8–13 once and no 7; columns 0 and 4 lose their
        /// single 13.
        /// </summary>
        public static System.Collections.Generic.List<int> GetNormalSlotsItem(int scrollColumn)
        {
            System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>
            {
                1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 13
            };
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                result.Remove(13);
            }
            return result;
        }

        /// <summary>
        /// The free-game pool adds 7 and the chosen dragon symbol; Remove on columns 0 and 4
        /// deletes only the first entry equal to that symbol.
        /// </summary>
        public static System.Collections.Generic.List<int> GetFreeGameSlotsItem(E_WL_2LongType LongType, int scrollColumn)
        {
            int dragonOne = 18 - (int)LongType;
            System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>
            {
                1, 2, 3, 4, 5,6,7,8,9, 10, 11, 12, dragonOne
            };
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                result.Remove(dragonOne);
            }
            return result;
        }


        //-------------------------结果每列数据-------------------------
        public static int[,] Result(System.Collections.Generic.IList<int> result)
        {
            int[,] checkValue = new int[5, 3];
            for (int i = 0; i < 5; i++)
            {
                checkValue[i, 0] = result[i];
                checkValue[i, 1] = result[i + 5];
                checkValue[i, 2] = result[i + 10];
            }
            return checkValue;
        }


        //-------------item的计算是从下至上计算---------------------
        public static SlotsWL_2Result Calculate(System.Collections.Generic.IList<int> result)
        {
            // Cell ids here are column * 3 + row, not the flat input order: column 2, row 1 is
            // cell 7.
            SlotsWL_2Result slotsWL_2Result = new SlotsWL_2Result();
            slotsWL_2Result.HongBao = new System.Collections.Generic.List<int>();  //红包
            slotsWL_2Result.TongQian = new System.Collections.Generic.List<int>();  //铜钱
            slotsWL_2Result.PlayTongQian = new System.Collections.Generic.List<int>();  //铜钱
            slotsWL_2Result.PlayGuangList = new System.Collections.Generic.List<int>();  //是否飞光效
            bool triggerJp = false; //是否中奖池

            int[,] checkValue = Result(result);
            System.Collections.Generic.List<int> useCardNum = new System.Collections.Generic.List<int>();
            // Each distinct symbol in the first column is a candidate for a line, since lines must
            // start there.
            for (int i = 0; i < 3; i++)
            {
                if (!useCardNum.Contains(checkValue[0, i]))
                {
                    useCardNum.Add(checkValue[0, i]);
                }
            }
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (checkValue[i, j] == 12)//铜钱
                    {
                        if (!slotsWL_2Result.TongQian.Contains(i * 3 + j))
                        {
                            slotsWL_2Result.TongQian.Add(i * 3 + j);
                        }
                        // A coin anywhere in the second column (i == 1) marks the jackpot, used at
                        // the end to pick PlayTongQian.
                        if (i == 1)//是否中奖池
                        {
                            triggerJp = true;
                        }
                    }
                    if (checkValue[i, j] == 7)//红包
                    {
                        if (!slotsWL_2Result.TongQian.Contains(i * 3 + j))
                        {
                            slotsWL_2Result.HongBao.Add(i * 3 + j);
                        }
                    }
                }
                // Counts so far include every column up to i, so once two red packets have
                // appeared, each later column is added; with 7s in columns 0 and 1, columns 2, 3
                // and 4 are listed. The coin rule stops before adding column 4.
                if (i < 4)
                {
                    if (slotsWL_2Result.HongBao.Count >= 2)
                    {
                        slotsWL_2Result.PlayGuangList.Add(i + 1);//第二列开始动光效
                    }
                    else if (slotsWL_2Result.TongQian.Count >= 2 && i != 3)
                    {
                        slotsWL_2Result.PlayGuangList.Add(i + 1);//第二列开始动光效
                    }
                }
            }
            slotsWL_2Result.result = new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
            bool state;
            System.Collections.Generic.List<int> array = new System.Collections.Generic.List<int>();
            // array is reused for every candidate and copied on each Add, so clearing it for the
            // next symbol leaves stored lines intact.
            foreach (int num in useCardNum)
            {
                array.Clear();
                for (int i = 0; i < 5; i++)//每一列
                {
                    state = false;
                    for (int j = 0; j < 3; j++)
                    {
                        // Coin and red-packet cells never join a line; any symbol of 13 or more
                        // matches every candidate as a wild.
                        if (checkValue[i, j] != 12 && checkValue[i, j] != 7)//铜钱除外
                        {
                            if (checkValue[i, j] >= 13 || num == checkValue[i, j])//百搭
                            {
                                array.Add(i * 3 + j);//卡池号
                                state = true;
                            }
                        }
                    }
                    // A line stops at the first column with no match and counts only if that
                    // column is 3 or later, meaning columns 0–2 all matched: a symbol found in
                    // columns 0, 1 and 2 but not 3 keeps those cells. A miss in column 2 or
                    // earlier discards it.
                    if (!state)//如果这列没有中，下一个值
                    {
                        if (i >= 3)
                        {
                            slotsWL_2Result.result.Add(new System.Collections.Generic.List<int>(array));
                        }
                        break;
                    }
                    // Reaching column 4 with a match means all five columns matched, and the line
                    // is stored here because no break occurs.
                    if (i == 4)//有效的这个值可以加
                    {
                        slotsWL_2Result.result.Add(new System.Collections.Generic.List<int>(array));
                    }
                }
            }
            // Two or more coins anywhere form one extra group after the symbol lines.
            if (slotsWL_2Result.TongQian.Count >= 2)
            {
                slotsWL_2Result.result.Add(new System.Collections.Generic.List<int>(slotsWL_2Result.TongQian));
            }
            // allResult is the union of all groups in order, each cell once, e.g. lines {0,3,6}
            // and {0,4,6} give {0,3,6,4}.
            slotsWL_2Result.allResult = new System.Collections.Generic.List<int>();
            if (slotsWL_2Result.result.Count > 0)
            {
                slotsWL_2Result.allResult.AddRange(slotsWL_2Result.result[0]);
                for (int i = 1; i < slotsWL_2Result.result.Count; i++)
                {
                    foreach (int index in slotsWL_2Result.result[i])
                    {
                        if (!slotsWL_2Result.allResult.Contains(index))
                        {
                            slotsWL_2Result.allResult.Add(index);
                        }
                    }
                }
            }
            // With the jackpot set, coins with cell id above 5, meaning columns 2 to 4, are listed
            // for playback.
            if(triggerJp)
            {
                for(int i = 0; i < slotsWL_2Result.TongQian.Count;i++)
                {
                    if(slotsWL_2Result.TongQian[i] > 5)
                    {
                        slotsWL_2Result.PlayTongQian.Add(slotsWL_2Result.TongQian[i]);
                    }
                }
            }
            return slotsWL_2Result;
        }

        public static System.Collections.Generic.List<int> GetFreeGameTimes()
        {
            // The five fixed free-game counts, returned as a new list on each call so callers may
            // change it.
            return new System.Collections.Generic.List<int>() { 5, 8, 10, 15, 20 };
        }
    }

    /// <summary>
    /// Holds the output of Calculate; each list stores cell ids of the form column * 3 + row, and
    /// PlayGuangList stores column indices.
    /// </summary>
    public class SlotsWL_2Result
    {
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> result;//每个赔率区间的铜钱
        public System.Collections.Generic.List<int> allResult;//所有中奖的铜钱 
        public System.Collections.Generic.List<int> TongQian; //铜钱个数
        public System.Collections.Generic.List<int> HongBao; //红包个数
        public System.Collections.Generic.List<int> PlayGuangList;   //是否动光效
        public System.Collections.Generic.List<int> PlayTongQian;   //是否动光效
    }

}
