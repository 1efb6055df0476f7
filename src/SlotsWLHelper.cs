/*
 * Static helpers for the WL slots game. Some send requests to the server and push replies into the
 * main and free-game components: enter, reconnect, settle, option selection and free-game info.
 * Others map bets and player level to positions in the WL config list, or build candidate symbol
 * lists for each reel column. Calculate turns a flat list of 15 symbols into a 5×3 grid. From it,
 * it finds winning lines, coin and red-packet cells, and the columns to animate. Cell positions
 * are encoded as column*3+row.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    public static class SlotsWLHelper
    {

        /// <summary>
        /// Returns Id - 1 of the first config whose rate equals bet. For example, a config with Id
        /// 3 and rate 500 gives 2 for a bet of 500. With no match it returns 0.
        /// </summary>
        public static int FindTargetIndex(long bet)
        {
            var AllWLConfigs = WLEnumDefine.GetConfigs();
            for (var i = 0; i < AllWLConfigs.Count; i++)
            {
                if (AllWLConfigs[i].rate == bet)
                {
                    return (int)AllWLConfigs[i].Id - 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Walks the configs in list order and stops at the first one whose unlock level is above
        /// the player's level. For unlock levels 1, 5 and 10 and player level 6, it returns 1. It
        /// returns a list position, not an Id, and gives 0 even when the first entry is locked.
        /// </summary>
        public static int FindMaxIndex()
        {
            var AllWLConfigs = WLEnumDefine.GetConfigs();
            int index = 0;
            for(int i = 0; i < AllWLConfigs.Count; i++)
            {
                if(AllWLConfigs[i].UnLockLv > LvUpHelper.GetPlayerLv())
                {
                    break;
                }
                index = i;
            }
            return index;
        }

        /// <summary>
        /// 请求进入游戏
        /// </summary>
        public static async ETTask EnterGameAsync()
        {
            try
            {
                var mp2C_Table = (MP2C_TableSlotsWLInfo)await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsWLInfo());
                if (mp2C_Table.Error != ErrorCode.ERR_Success)
                {
                    Log.Error($"MP2C_TableSlotsInfo：{mp2C_Table.Error}");
                    return;
                }
                // Room type 0 starts at the highest unlocked bet. Other room types use the bet
                // index reported by the server.
                if (RoomHelper.CurrentRoomType == 0)
                {
                    Game.Scene.GetComponent<FUIWLMainComponent>().SetSelfGold(mp2C_Table.Gold, FindMaxIndex() );
                }
                else
                {
                    Game.Scene.GetComponent<FUIWLMainComponent>().SetSelfGold(mp2C_Table.Gold, FindTargetIndex( mp2C_Table.Bet));
                }
                MusicSoundComponent.Instance.PlayMusic("bg_wl_main");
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
                var mp2C_FreeGame_Slots_Reconnect = (MP2C_FreeGame_Slots_Reconnect)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Slots_Reconnect());

                if (mp2C_FreeGame_Slots_Reconnect.Error != ErrorCode.ERR_Success)
                {
                    Log.Error($"C2MP_FreeGame_Slots_Reconnect：{mp2C_FreeGame_Slots_Reconnect.Error}");
                    return;
                }

                if (mp2C_FreeGame_Slots_Reconnect.State == 0)
                {
                    // IsHaveSelectTimes is true only when the server reports a nonzero total
                    // count. Result is taken from a clone of the reply.
                    var info = new SlotsReconnectInfo()
                    {
                        Bet = mp2C_FreeGame_Slots_Reconnect.Bet,
                        Result = MessageHelper.Clone<MP2C_FreeGame_Slots_Reconnect>(mp2C_FreeGame_Slots_Reconnect).Result,
                        IsHaveSelectTimes = mp2C_FreeGame_Slots_Reconnect.CurrentTotalCount == 0 ? false : true,

                        CurrentTotalCount = mp2C_FreeGame_Slots_Reconnect.CurrentTotalCount,
                        UsedCount = mp2C_FreeGame_Slots_Reconnect.UsedCount,
                        Gold = mp2C_FreeGame_Slots_Reconnect.Gold,
                        Symbol = mp2C_FreeGame_Slots_Reconnect.Symbol,
                    };
                    // ReloadInit runs at once, while Reload runs only after the player confirms
                    // the dialog. Both are skipped if the main component is absent.
                    Game.Scene.GetComponent<FUIWLMainComponent>()?.ReloadInit(info);
                    FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
                    {
                        Game.Scene.GetComponent<FUIWLMainComponent>()?.Reload(info);                       
                    });
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public static void Settle(long bet)
        {          
            SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsWL() { Bet = bet, Type = 0 });   
        }

        /// <summary>
        /// Maps the enum to the server's select value as 18 - value; for example, value 5 gives 13.
        /// GetFreeGameSlotsItem uses the same formula for its extra symbol.
        /// </summary>
        private static int LongTypeToSelectItem(E_WL_LongType longType)
        {
            return 18 - (int)longType;
        }
        /// <summary>
        /// 请求选择长条图
        /// </summary>
        public static async ETTask RequestSelectLongType(E_WL_LongType longType)
        {
            // Unlike the enter and reconnect requests, this has no try/catch, so a failed call
            // propagates to the awaiting caller.
            var mp2C_FreeGame_Select_SlotsWL = (MP2C_FreeGame_Select_SlotsWL)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_Select_SlotsWL() { SelectItem = LongTypeToSelectItem(longType) });

            if (mp2C_FreeGame_Select_SlotsWL.Error != ErrorCode.ERR_Success)
            {
                Log.Error($"C2MP_FreeGame_Select_SlotsWLL：{mp2C_FreeGame_Select_SlotsWL.Error}");
                return;
            }

            if (mp2C_FreeGame_Select_SlotsWL.State == 0)
            {
                // The free-game window's delayed hide starts only when the reply State is 0.
                Game.Scene.GetComponent<FUIWLFreeGameComponent>()?.DelayHide();
            }

        }
        /// <summary>
        /// 请求免费游戏信息
        /// </summary>
        public static async ETTask RequestFreeGameInfo()
        {
            var mp2C_FreeGame_SlotsWL = (MP2C_FreeGame_SlotsWL)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsWL());

            if (mp2C_FreeGame_SlotsWL.Error != ErrorCode.ERR_Success)
            {
                Log.Error($"MP2C_FreeGame_SlotsWL：{mp2C_FreeGame_SlotsWL.Error}");
                return;
            }

            if (mp2C_FreeGame_SlotsWL.State == 0)
            {
                var component = Game.Scene.GetComponent<FUIWLMainComponent>();
                if (component != null)
                {
                    // SetResult runs before PlayFlower, which receives the free game's DragonOdds.
                    component.SetResult(mp2C_FreeGame_SlotsWL.State, mp2C_FreeGame_SlotsWL.FreeGame, mp2C_FreeGame_SlotsWL.AwardNoticeId, true);
                    component.FSMComponent.PlayFlower(mp2C_FreeGame_SlotsWL.FreeGame.DragonOdds);
                }
            }

        }

        /// <summary>
        /// Builds the candidate symbol list for a reel. Repeated ids appear more often: Small_Prize
        /// holds ids 1–6 three times each. Any type not listed leaves the list empty. Columns 0 and
        /// 4 drop every 13, so Second_Prize shrinks from 16 entries to 13.
        /// </summary>
        public static List<int> GetWLRandomSlotsItem(int scrollColumn, E_Slots_CardRandomType type)
        {
            List<int> itemList = new List<int>();
            switch (type)
            {
                case E_Slots_CardRandomType.Second_Prize:
                    itemList = new List<int>() { 1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 12, 12, 13, 13, 13, };
                    break;
                case E_Slots_CardRandomType.Small_Prize:
                    itemList = new List<int>() { 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4, 4, 5, 5, 5, 6, 6, 6, 8, 9, 10, 11, 12, 13, };
                    break;
                case E_Slots_CardRandomType.Reel_Random:
                    itemList = new List<int>() { 1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 12, 13, };
                    break;
            }

            if (scrollColumn == 0 || scrollColumn == 4)
            {
                // Iterating backwards keeps the remaining indexes valid while entries are removed.
                for (int i = itemList.Count - 1; i >= 0; i--)
                {
                    if (itemList[i] == 13)
                    {
                        itemList.RemoveAt(i);
                    }
                }
            }

            return itemList;
        }
        /// <summary>
        /// 获得普通Slots随机列表
        /// </summary>
        public static List<int> GetNormalSlotsItem(int scrollColumn)
        {
            // Unlike the WL lists, this list includes 7. Edge columns 0 and 4 lose the single 13.
            var result = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, };
            if (scrollColumn == 0 || scrollColumn == 4)
            {
                result.Remove(13);
            }
            return result;
        }
        /// <summary>
        /// 获得免费游戏随机列表
        /// </summary>
        public static List<int> GetFreeGameSlotsItem(E_WL_LongType LongType, int scrollColumn)
        {
            // Appends the option-dependent symbol 18 - LongType. On edge columns, Remove drops
            // only the first entry equal to it.
            int type = 18 - (int)LongType;
            var result = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, type };

            if (scrollColumn == 0 || scrollColumn == 4)
            {
                result.Remove(type);
            }
            return result;
        }

        /// <summary>
        /// The input is read as three rows of five, so result[col + 5*row] goes to res[col, row].
        /// For example, result[11] becomes res[1, 2]. The input must hold at least 15 entries or
        /// indexing throws.
        /// </summary>
        public static int[,] Result(IList<int> result)
        {
            var res = new int[5, 3];
            for (int i = 0; i < 5; i++)
            {
                res[i, 0] = result[i];
                res[i, 1] = result[i + 5];
                res[i, 2] = result[i + 10];
            }
            return res;
        }

        public static SlotsWLResult Calculate(IList<int> result, bool isInFreeGame)
        {
            SlotsWLResult wlResult = new SlotsWLResult();

            wlResult.HongBao = new List<int>();
            wlResult.TongQian = new List<int>();
            wlResult.PlayGuangList = new List<int>();

            int[,] res = Result(result);

            bool IsValid = true;
            // The distinct symbols of column 0 are the only candidates for a winning line.
            List<int> first = new List<int>();
            for (int i = 0; i < 3; i++)
            {
                if (!first.Contains(res[0, i]))
                {
                    first.Add(res[0, i]);
                }
            }

            bool redp1 = false;
            bool redp5 = false;
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Each cell is stored as column*3+row: res[1, 2] becomes 5, while its input
                    // index was 11.
                    if (res[i, j] == (int)E_WL_ItemType.YellowSea && !wlResult.TongQian.Contains(i * 3 + j))
                    {
                        wlResult.TongQian.Add(i * 3 + j);
                    }
                    // Red packets count only in columns 0 and 4.
                    if (i == 0 || i == 4)
                    {
                        if (res[i, j] == (int)E_WL_ItemType.RedPacket)
                        {
                            if (i == 0)
                            {
                                redp1 = true;
                            }
                            else if (i == 4)
                            {
                                redp5 = true;
                            }
                            wlResult.HongBao.Add(i * 3 + j);
                        }
                    }
                }

                // After each of the first four columns, the next column is queued for animation if
                // at least two coins have been seen so far. For example, coins in columns 0 and 1
                // queue columns 2, 3 and 4. Otherwise, during free games, a red packet in column 0
                // queues column 4.
                if (i < 4)
                {
                    if (wlResult.TongQian.Count >= 2)
                    {
                        wlResult.PlayGuangList.Add(i + 1);
                    }
                    else if (redp1 && isInFreeGame)
                    {
                        wlResult.PlayGuangList.Add(4);
                    }
                }
            }
            // Red-packet positions are kept only when both column 0 and column 4 hold one;
            // otherwise the list is emptied.
            if (!redp1 || !redp5)
            {
                wlResult.HongBao.Clear();
            }
            wlResult.result = new List<List<int>>();

            List<int> winList = new List<int>();

            // For each candidate symbol, columns are scanned left to right. A column matches if
            // any of its non-YellowSea cells equals the candidate or is one of the six FreeGame
            // types. Every matching cell in the column is added to the line.
            foreach (int j in first)
            {
                winList.Clear();
                for (int i = 0; i < 5; i++)
                {
                    IsValid = false;
                    for (int k = 0; k < 3; k++)
                    {
                        if (res[i, k] != (int)E_WL_ItemType.YellowSea)
                        {
                            if (res[i, k] == (int)E_WL_ItemType.FreeGameL || res[i, k] == (int)E_WL_ItemType.FreeGameK ||
                                res[i, k] == (int)E_WL_ItemType.FreeGameQ || res[i, k] == (int)E_WL_ItemType.FreeGameJ ||
                                res[i, k] == (int)E_WL_ItemType.FreeGame10 || res[i, k] == (int)E_WL_ItemType.FreeGame9 || j == res[i, k])
                            {
                                winList.Add(i * 3 + k);
                                IsValid = true;
                            }
                        }
                    }
                    // At the first column that does not match, lines covering fewer than three
                    // columns are dropped. For example, a match in columns 0–2 that misses at
                    // column 3 is kept with the cells of three columns.
                    if (!IsValid)
                    {
                        if (i < 3)
                        {
                            break;
                        }

                        wlResult.result.Add(new List<int>(winList));
                        break;
                    }

                    // A candidate that matches all five columns is recorded here, since no miss
                    // ends the scan.
                    if (i == 4)
                    {
                        wlResult.result.Add(new List<int>(winList));
                    }
                }
            }
            // Three or more coins anywhere form an extra winning entry, no matter where they sit.
            if (wlResult.TongQian.Count >= 3)
            {
                wlResult.result.Add(new List<int>(wlResult.TongQian));
            }
            wlResult.allResult = new List<int>();
            // allResult is the union of all winning cells, in the order they were first seen.
            if (wlResult.result.Count > 0)
            {
                wlResult.allResult.AddRange(wlResult.result[0]);
                for (int i = 1; i < wlResult.result.Count; i++)
                {
                    foreach (var indexBingo in wlResult.result[i])
                    {
                        if (!wlResult.allResult.Contains(indexBingo))
                        {
                            wlResult.allResult.Add(indexBingo);
                        }
                    }
                }
            }
            return wlResult;
        }

        /// <summary>
        /// A new list of the five fixed counts is returned on each call, so callers may change it.
        /// </summary>
        public static List<int> GetFreeGameTimes()
        {
            return new List<int>() { 10, 13, 15, 20, 25 };
        }
    }

    /// <summary>
    /// Every position in these lists uses the column*3+row encoding, and PlayGuangList holds column
    /// numbers from 1 to 4.
    /// </summary>
    public class SlotsWLResult
    {
        public List<List<int>> result;//获胜线
        public List<int> allResult;//总的获胜位置
        public List<int> TongQian;//铜钱位置
        public List<int> HongBao;//红包位置
        public List<int> PlayGuangList;//放几列动画
    }
}
