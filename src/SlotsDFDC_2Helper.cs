/*
 * Client helpers for the DFDC_2 slot game: server calls to enter, switch bet, reconnect into and
 * fetch a free game and settle, the symbol pools the reels draw from, and a local evaluation of a
 * spin. Each network call awaits a typed response on the shared session, logs and stops on a
 * non-zero Error, and otherwise passes data to the scene's FUIDFDC_2MainComponent. Calculate
 * reshapes the 15-value result into a 5-by-3 grid, finds left-to-right runs for every symbol on
 * the first reel and collects the cells holding 16 and 17.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// SlotsDFDC_2Helper
    /// </summary>
    public static class SlotsDFDC_2Helper
    {
        /// <summary>
        /// Finds the config whose rate equals the bet and whose symbol matches and turns its Id
        /// into a zero-based index, so Id 3 gives 2; with no match it returns 0.
        /// </summary>
        public static int FindTargetIndex(long bet, int symbol)
        {
            var configs = DFDC_2EnumDefine.GetConfigs();
            for (int i = 0; i < configs.Count; i++)
            {
                if (configs[i].rate == bet && configs[i].symbol == symbol)
                {
                    return (int)configs[i].Id - 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Walks the configs in order and stops at the first whose unlock level is above the
        /// player's, returning the index just before it. With unlock levels 0, 5, 10 and a player
        /// at level 7 the loop breaks at i = 2 and returns 1; an empty list or a locked first entry
        /// gives 0.
        /// </summary>
        public static int FindMaxIndex()
        {
            var configs = DFDC_2EnumDefine.GetConfigs();
            var index = 0;
            for (var i = 0; i < configs.Count; i++)
            {
                if (configs[i].UnLockLv > LvUpHelper.GetPlayerLv())
                {
                    break;
                }
                index = i;
            }
            return index;
        }

        public static async ETTask SwitchBet(long bet)
        {
            try
            {
                // The bet is narrowed to int for the request and the symbol is always sent as 5.
                var response = (MP2C_SlotsDFDC2_Switch_Bet) await SessionComponent.Instance.Session.Call(new C2MP_SlotsDFDC2_Switch_Bet() { Bet = (int)bet, Symbol = 5 });
                // On a non-zero Error the jackpot is left unchanged; exceptions are logged and
                // swallowed, so an awaiting caller never sees a failure.
                if (response.Error != 0)
                {
                    Log.Error("MP2C_SlotsDFDC_Switch_Bet：" + response.Error.ToString());
                    return;
                }
                
                Game.Scene.GetComponent<FUIDFDC_2MainComponent>().SwitchBetChangeJp(response.GrandJp);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public static async ETTask EnterGameAsync()
        {
            try
            {
                var response = (MP2C_TableSlotsDFDC2Info) await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsDFDC2Info());
                if (response.Error != 0)
                {
                    Log.Error("MP2C_TableSlotsDFDC2Info：" + response.Error.ToString());
                    return;
                }
                
                // A free room starts at the highest index the player's level unlocks; otherwise at
                // the index matching the bet and symbol the server reports, or 0 when none
                // matches.
                if (RoomHelper.CurrentRoomType == E_RoomType.Free)
                {
                    Game.Scene.GetComponent<FUIDFDC_2MainComponent>().SetJpAndGold(response, SlotsDFDC_2Helper.FindMaxIndex());
                }
                else
                {
                    Game.Scene.GetComponent<FUIDFDC_2MainComponent>().SetJpAndGold(response, SlotsDFDC_2Helper.FindTargetIndex(response.Bet , response.Symbol));
                }
                // The main-game music starts only after the jackpot and gold have been set without
                // error.
                MusicSoundComponent.Instance.PlayMusic("bg_dfdc2_mainGame");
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
                var response = (MP2C_FreeGame_Slots_Reconnect) await SessionComponent.Instance.Session.Call(
                    new C2MP_FreeGame_Slots_Reconnect());
                if (response.Error != 0)
                {
                    Log.Error("C2MP_FreeGame_Slots_Reconnect：" + response.Error.ToString());
                    return;
                }

                // Only State 0 restores a free game; any other state does nothing here.
                if (response.State == 0)
                {
                    var data = new SlotsReconnectInfo()
                    {
                        Bet = response.Bet,
                        Result = MessageHelper.Clone(response).Result,
                        CurrentTotalCount = response.CurrentTotalCount,
                        UsedCount = response.UsedCount,
                        Gold = response.Gold,
                        Symbol = response.Symbol
                    };
                    
                    // The reload data is handed over before the dialog opens, and Reload runs only
                    // after the player confirms; if the main component is gone at either point,
                    // the null-conditional call skips it.
                    Game.Scene.GetComponent<FUIDFDC_2MainComponent>()?.ReloadInit(data);
                    
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () => { Game.Scene.GetComponent<FUIDFDC_2MainComponent>()?.Reload(); });
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        //获取免费游戏数据
        public static async ETTask RequestFreeGameInfo()
        {
            // Unlike the other requests this one has no try/catch, so a failed call or a failed
            // response cast propagates to the awaiting caller.
            var response = (MP2C_FreeGame_SlotsDFDC2) await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsDFDC2());
            if (response.Error != 0)
            {
                Log.Error("C2MP_FreeGame_SlotsDFDC2：" + response.Error.ToString());
                return;
            }
            
            if (response.State == 0)
            {
                var ui = Game.Scene.GetComponent<FUIDFDC_2MainComponent>();
                ui?.SetResult(response.State,response.FreeGame,response.AwardNoticeId, true);
            }
            
        }

        public static void Settle(long bet)
        {
            // Nothing is awaited here, so this method reports neither success nor failure of the
            // settlement; symbol 5 and type 0 are always sent.
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsDFDC2()
            {
                Symbol = 5,
                Bet = bet,
                Type = 0
            });
        }
        
        
        
        /// <summary>
        /// Builds a reel's pool: G1 to G7, Wild and ScatterFrame once each, then four big-prize
        /// symbols picked by symbol 1 to 5. Each step up swaps one lower big symbol for the next,
        /// so 1 gives B8, B10, B12, B14 and 5 gives B9, B11, B13, B15; any other symbol adds none.
        /// </summary>
        public static List<int> GetInitSlotsItem(int symbol , int scrollColumn)
        {
            List<int> itemList = new List<int>()
            {
                //小奖
                (int) SlotsItemType.G1, //g1
                (int) SlotsItemType.G2, //g2
                (int) SlotsItemType.G3, //g3
                (int) SlotsItemType.G4, //g4
                (int) SlotsItemType.G5,//g5
                (int) SlotsItemType.G6, //g6
                (int) SlotsItemType.G7, //7
                (int) SlotsItemType.Wild,//wild
                (int) SlotsItemType.ScatterFrame //frame
            };
            
            //大奖
            switch (symbol)
            {
                case 1:
                    itemList.AddRange(new []{(int) SlotsItemType.B8, (int)SlotsItemType.B10, (int)SlotsItemType.B12,(int)SlotsItemType.B14}); 
                    break;
                case 2:
                    itemList.AddRange(new []{(int) SlotsItemType.B9, (int)SlotsItemType.B10, (int)SlotsItemType.B12,(int)SlotsItemType.B14}); 
                    break;
                case 3:
                    itemList.AddRange(new []{(int) SlotsItemType.B9, (int)SlotsItemType.B11, (int)SlotsItemType.B12,(int)SlotsItemType.B14}); 
                    break;
                case 4:
                    itemList.AddRange(new []{(int) SlotsItemType.B9, (int)SlotsItemType.B11, (int)SlotsItemType.B13,(int)SlotsItemType.B14});
                    break;
                case 5:
                    itemList.AddRange(new []{(int) SlotsItemType.B9, (int)SlotsItemType.B11, (int)SlotsItemType.B13,(int)SlotsItemType.B15}); 
                    break; 
            }

            //特殊情况：配牌去掉Scatter
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                // Remove takes out only the first match, which suffices because this pool holds
                // one ScatterFrame.
                itemList.Remove((int) SlotsItemType.ScatterFrame);
            }
            
            return itemList;
        }
        
        /// <summary>
        /// Returns a weighted pool for the given type, where a repeated symbol is more likely to be
        /// drawn: Second_Prize holds Wild and ScatterFrame three times each and B15 twice, and
        /// Small_Prize holds G1 to G6 three times each. A type the switch does not handle returns
        /// an empty list.
        /// </summary>
        public static List<int> GetDFDC_2RandomSlotsItem(int scrollColum , E_Slots_CardRandomType type)
        {
            List<int> itemList = new List<int>();
            switch (type)
            {
                case E_Slots_CardRandomType.Second_Prize:
                    List<int> old_secondPrizeList = new List<int>()
                    {
                        //小奖
                        (int) SlotsItemType.G1, //g1
                        (int) SlotsItemType.G2, //g2
                        (int) SlotsItemType.G3, //g3
                        (int) SlotsItemType.G4, //g4
                        (int) SlotsItemType.G5,//g5
                        (int) SlotsItemType.G6, //g6
                        (int) SlotsItemType.G7, //7
                        
                        (int) SlotsItemType.Wild,//wild 概率大点
                        (int) SlotsItemType.Wild,//
                        (int) SlotsItemType.Wild,//
                        
                        (int) SlotsItemType.ScatterFrame, //frame 概率大点
                        (int) SlotsItemType.ScatterFrame,//
                        (int) SlotsItemType.ScatterFrame //
                    };
                    //大奖
                    old_secondPrizeList.AddRange(new[]
                    {
                        (int) SlotsItemType.B9, (int)SlotsItemType.B11, (int)SlotsItemType.B13,(int)SlotsItemType.B15 , (int)SlotsItemType.B15 });

                    itemList = old_secondPrizeList;
                    
                    break;
                case E_Slots_CardRandomType.Small_Prize:
                    List<int> old_smallPrrizeList = new List<int>()
                    {
                        //小奖
                        (int) SlotsItemType.G1, 
                        (int) SlotsItemType.G1, 
                        (int) SlotsItemType.G1, 
                        
                        (int) SlotsItemType.G2, 
                        (int) SlotsItemType.G2, 
                        (int) SlotsItemType.G2,
                        
                        (int) SlotsItemType.G3, //g3
                        (int) SlotsItemType.G3, //g3
                        (int) SlotsItemType.G3, //g3
                        
                        (int) SlotsItemType.G4, //g4
                        (int) SlotsItemType.G4, //g4
                        (int) SlotsItemType.G4, //g4
                        
                        (int) SlotsItemType.G5,//g5
                        (int) SlotsItemType.G5,//g5
                        (int) SlotsItemType.G5,//g5
                        
                        (int) SlotsItemType.G6, //g6
                        (int) SlotsItemType.G6, //g6
                        (int) SlotsItemType.G6, //g6
                        
                        (int) SlotsItemType.G7,//7
                        
                        (int) SlotsItemType.Wild,//wild
                        (int) SlotsItemType.ScatterFrame  //frame
                    };
                    //大奖
                    old_smallPrrizeList.AddRange(new[]
                        {(int) SlotsItemType.B9, (int) SlotsItemType.B11, (int) SlotsItemType.B13, (int) SlotsItemType.B15});
                    
                    itemList = old_smallPrrizeList;
                    
                break;
                case E_Slots_CardRandomType.Reel_Random:
                    List<int> old_normalList = new List<int>()
                    {
                        //小奖
                        (int) SlotsItemType.G1, //g1
                        (int) SlotsItemType.G2, //g2
                        (int) SlotsItemType.G3, //g3
                        (int) SlotsItemType.G4, //g4
                        (int) SlotsItemType.G5,//g5
                        (int) SlotsItemType.G6, //g6
                        (int) SlotsItemType.G7, //7
                        
                        (int) SlotsItemType.Wild,//wild
                        (int) SlotsItemType.ScatterFrame //frame
                    };
                    //大奖
                    old_normalList.AddRange(new[]
                        {(int) SlotsItemType.B9, (int) SlotsItemType.B11, (int) SlotsItemType.B13, (int) SlotsItemType.B15});
                    itemList = old_normalList;
                break;
            }

            if (scrollColum == 0 || scrollColum == 4)
            {
                // The loop runs backwards so RemoveAt does not shift entries still to be checked,
                // and it removes every ScatterFrame; the Second_Prize pool on reel 0 or 4 shrinks
                // from 18 entries to 15.
                for (int i = itemList.Count-1; i >=0; i--)
                {
                    if (itemList[i] == (int) SlotsItemType.ScatterFrame)
                    {
                        itemList.RemoveAt(i);
                    }
                }
            }
            
            return itemList;
        }
        
        
        /// <summary>
        /// Gives the same pool as GetInitSlotsItem with symbol 5.
        /// </summary>
        public static List<int> GetNormalSlotsItem(int scrollColumn)
        {
            List<int> itemList = new List<int>()
            {
                //小奖
                (int) SlotsItemType.G1, //g1
                (int) SlotsItemType.G2, //g2
                (int) SlotsItemType.G3, //g3
                (int) SlotsItemType.G4, //g4
                (int) SlotsItemType.G5,//g5
                (int) SlotsItemType.G6, //g6
                (int) SlotsItemType.G7, //7
                
                (int) SlotsItemType.Wild,//wild
                (int) SlotsItemType.ScatterFrame //frame
            };
            //大奖
            itemList.AddRange(new[]
                {(int) SlotsItemType.B9, (int) SlotsItemType.B11, (int) SlotsItemType.B13, (int) SlotsItemType.B15});

            //特殊情况：配牌去掉Scatter
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                itemList.Remove((int) SlotsItemType.ScatterFrame);
            }
            
            return itemList;
        }
        /// <summary>
        /// The free-game pool leaves out G1 to G6 entirely; reels 0 and 4 get six entries, the
        /// others seven.
        /// </summary>
        public static List<int> GetFreeGameSlotsItem(int scrollColumn)
        {
            List<int> itemList = new List<int>()
            {
                (int) SlotsItemType.G7, //7
                (int) SlotsItemType.Wild,//wild
                (int) SlotsItemType.ScatterFrame //frame
            };
            //大奖
            itemList.AddRange(new[]
                {(int) SlotsItemType.B9, (int) SlotsItemType.B11, (int) SlotsItemType.B13, (int) SlotsItemType.B15});

            //特殊情况：配牌去掉Scatter
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                itemList.Remove((int) SlotsItemType.ScatterFrame);
            }
            
            return itemList;
        }
        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="result">结果</param>
        /// <returns></returns>
        public static int[,] Result(IList<int> result)
        {
            int[,] m = new int[5, 3];

            for (int k = 0; k < 5; k++)
            {
                m[k, 0] = result[k];
                m[k, 1] = result[k + 5];
                m[k, 2] = result[k + 10];
            }

            return m;
        }
        
        /// <summary>
        /// 计算结果
        /// </summary>
        /// <param name="result">结果</param>
        /// <returns></returns>
        public static SlotsDFDC_2Result Calculate(IList<int> result)
        {
            // All output positions use reel-major numbering k * 3 + s, so reel 1, row 2 is
            // position 5, unlike the row-major input list, where that cell is index 11.
            SlotsDFDC_2Result slotsresult = new SlotsDFDC_2Result();
            slotsresult.fu = new List<int>();
            slotsresult.luo = new List<int>();
            slotsresult.PlayLuoList = new List<int>();
            slotsresult.isHaveFive = false;
            var sloArray = Result(result);
            bool luan; //是否流满
            int count = 0;

            // The candidates are the distinct values on the first reel; each seeds one possible
            // run, so a run can only start from a symbol present on reel 0.
            List<int> slotsList = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                if (!slotsList.Contains(sloArray[0, i]))
                {
                    slotsList.Add(sloArray[0, i]);
                }
            }

            for (int k = 0; k < 5; k++)
            {
                for (int s = 0; s < 3; s++)
                {
                    // Value 17 goes into fu and later matches every candidate; value 16 goes into
                    // luo and never joins a run.
                    if (sloArray[k, s] == 17)
                    {
                        if (!slotsresult.fu.Contains(k * 3 + s))
                        {
                            slotsresult.fu.Add(k * 3 + s);
                        }
                    }
                    else if (sloArray[k, s] == 16)
                    {
                        if (!slotsresult.luo.Contains(k * 3 + s))
                        {
                            slotsresult.luo.Add(k * 3 + s);
                        }
                    }
                }

                // Once two 16s have been seen by the end of reel k, k + 1 is added, and again for
                // each later reel up to 4; with 16 on reels 0 and 2 the list becomes 3, 4.
                if (k < 4 && slotsresult.luo.Count >= 2)
                {
                    slotsresult.PlayLuoList.Add(k + 1);
                }
            }

            slotsresult.result = new List<List<int>>();

            List<int> res = new List<int>();
            
            foreach (var slots in slotsList)
            {
                // res is reused and cleared for every candidate, so each stored run must be a new
                // copy of it.
                res.Clear();
                count = 0;
                for (int k = 0; k < 5; k++)
                {
                    // A reel counts when any row holds the candidate or 17, and every such row is
                    // added; the walk stops at the first reel without one, so count is the number
                    // of consecutive matching reels from the left.
                    luan = false;

                    for (int s = 0; s < 3; s++)
                    {
                        if (sloArray[k, s] != 16)
                        {
                            if (sloArray[k, s] == 17 || slots == sloArray[k, s])
                            {
                                res.Add(k * 3 + s);
                                luan = true;
                            }
                        }
                    }

                    if (luan)
                    {
                        count++;
                    }

                    if (!luan)
                    {
                        // A miss at reel k means reels 0 to k - 1 matched, so the run is kept only
                        // for k of 3 or 4, at least three reels. A candidate on reels 0, 1 and 2
                        // but not 3 stops at k = 3 and is stored; a stop at k = 2 stores nothing.
                        if (k >= 3)
                        {
                            slotsresult.result.Add(new List<int>(res));
                            break;
                        }

                        break;
                    }

                    // A run across all five reels is stored here, since the loop ends without
                    // reaching the miss branch.
                    if (k == 4)
                    {
                        slotsresult.result.Add(new List<int>(res));
                    }
                }

                // isHaveFive turns true as soon as any candidate matches all five reels and is
                // never reset.
                if (!slotsresult.isHaveFive && count >= 5)
                {
                    slotsresult.isHaveFive = true;
                }
            }

            // Three or more 16s anywhere on the grid form one extra group of their positions,
            // whatever their reels.
            if (slotsresult.luo.Count >= 3)
            {
                slotsresult.result.Add(new List<int>(slotsresult.luo));
            }

            slotsresult.allResult = new List<int>();

            // allResult merges all groups in order, keeping the first occurrence of each position,
            // so a 17 used by two runs is listed once.
            if (slotsresult.result.Count > 0)
            {
                slotsresult.allResult.AddRange(slotsresult.result[0]);

                for (int i = 1; i < slotsresult.result.Count; i++)
                {
                    foreach (var r in slotsresult.result[i])
                    {
                        if (!slotsresult.allResult.Contains(r))
                        {
                            slotsresult.allResult.Add(r);
                        }
                    }
                }


            }

            slotsresult.LuoRsult = new List<int>();
            // LuoRsult lists the 16 positions only when there are at least three; otherwise it
            // stays empty, while luo always lists them.
            if (slotsresult.luo.Count >= 3)
            {
                slotsresult.LuoRsult.AddRange(slotsresult.luo);
            }

            return slotsresult;
        }
    }

    /// <summary>
    /// Output of Calculate; every position list uses the k * 3 + s numbering, and fu and luo are
    /// filled whatever their count.
    /// </summary>
    public class SlotsDFDC_2Result
    {
        // 中奖结果
        public List<List<int>> result;

        public List<int> fu;

        public List<int> allResult;

        public List<int> luo;

        public List<int> LuoRsult;

        public bool isHaveFive = false;
        
        /// <summary>
        /// Reel numbers 1 to 4 added by Calculate once at least two 16s have been seen on earlier
        /// reels.
        /// </summary>
        public List<int> PlayLuoList;
    }
}
