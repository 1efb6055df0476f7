/*
 * Replays a recorded run of spins for one slot game. Init copies each recorded spin into Result
 * and, except for the Mahjong game, precomputes every spin's payout odds with CreateFreeGame.
 * After that, each RequestResult call builds the next spin's info with GetResult and passes it to
 * the game's main screen through SetResult, while RePlay only rewinds the index. GetAllOdd does
 * the odds work by replaying the cascade: it reads five symbols per reel from the recorded strip,
 * pays and removes any symbol type 1–9 seen eight or more times, refills the reels from further
 * along the strip and repeats until nothing pays, then applies multiplier symbols and scatter pay.
 * Awake must run before Init, since it creates the lists Init fills.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    [ObjectSystem]
    public class SlotsGamePlayBackComponentAwakeSystem : AwakeSystem<SlotsGamePlayBackComponent>
    {
        public override void Awake(SlotsGamePlayBackComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// Odds for one spin: BaseOdds is the summed cascade pay before multipliers, Muliper the summed
    /// multiplier symbol values (left 0 when the cascade paid nothing), and ScatterOdds the scatter
    /// pay.
    /// </summary>
    public class FreeGameResultData
    {
        public int Muliper;
        public int BaseOdds;
        public int ScatterOdds;
    }

    public class SlotsGamePlayBackComponent : Component
    {
        /// <summary>
        /// One entry per recorded spin, each holding one item per reel whose Result is that reel's
        /// whole strip of symbols.
        /// </summary>
        public List<IList<M_Slots_Zeus_Item>> Result;
        /// <summary>
        /// Parallel to Result by index; CreateFreeGame can stop early, so it may hold fewer
        /// entries.
        /// </summary>
        public List<int> AllOdds;
        public long Bet;
        public int CurrentRequestIndex;
        public string CurrentGame;

        public void Awake()
        {
            Result = new List<IList<M_Slots_Zeus_Item>>();
            AllOdds = new List<int>();
        }

        /// <summary>
        /// Result is appended to, not cleared, so a second Init on the same component adds the new
        /// spins after the old ones.
        /// </summary>
        public void Init(M_Rank_Info info,string gameScene)
        {
            Bet = info.Bet;
            CurrentGame = gameScene;
            CurrentRequestIndex = 0;
            for (int i = 0; i < info.Info.Count; i++)
            {
                Result.Add(this.TransfromResult(info.Info[i].Result));
            }
            if(CurrentGame != "Slots_Mahjong_Game")
                AllOdds = CreateFreeGame(CurrentGame=="Slots_SweetBonanza_Game");
        }

        public void RePlay()
        {
            CurrentRequestIndex = 0;
        }

        public IList<M_Slots_Zeus_Item> TransfromResult(IList<M_Slots_Item> item)
        {
            IList<M_Slots_Zeus_Item> temp_Item = new List<M_Slots_Zeus_Item>();
            for (int i=0;i<item.Count;i++)
            {
                temp_Item.Add(new M_Slots_Zeus_Item()
                {
                    Result = item[i].Result
                });
            }
            return temp_Item;
        }

        public void RequestResult()
        {
            // Once every spin has been handed out this does nothing until RePlay resets the index.
            if(this.CurrentRequestIndex > Result.Count-1)
            {
                return;
            }
            SetResult(0, GetResult(this.CurrentRequestIndex));
            this.CurrentRequestIndex++;
        }

        /// <summary>
        /// Gold is in the same units as Bet, with odds counting hundredths of the bet: odds 250 on
        /// a Bet of 400 give 250 * 400 / 100 = 1000. Any exception, such as an index with no odds,
        /// is logged and the partly filled info is returned.
        /// </summary>
        public M_Slots_Zeus_Info GetResult(int index)
        {
            M_Slots_Zeus_Info info = new M_Slots_Zeus_Info();
            try
            {
                info.Result = new RepeatedField<M_Slots_Zeus_Item>();
                info.Result.AddRange(Result[index]);
                if (CurrentGame != "Slots_Mahjong_Game")
                {
                    info.Multiple = this.AllOdds[index];
                    info.Gold = info.Multiple * Bet / 100;
                }
                else
                {
                    info.Multiple = 0;
                    info.Gold = 0;
                }
            }catch(Exception e)
            {
                Log.Error(e);
            }

            return info;
        }

        /// <summary>
        /// Only the five game names below are handled; any other name, or a main screen not present
        /// in the scene, passes the result to no one.
        /// </summary>
        public void SetResult(int state, M_Slots_Zeus_Info info)
        {
            switch (CurrentGame)
            {
                case "Slots_Zeus_Game":
                    if (Game.Scene.GetComponent<FUIZeusMainComponent>() != null)
                        Game.Scene.GetComponent<FUIZeusMainComponent>().SetResult(state, info, 0, true);
                    break;
                case "Slots_StarLightPrincess_Game":
                    if (Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>() != null)
                        Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SetResult(state, info, 0, true);
                    break;
                case "Slots_SweetBonanza_Game":
                    if (Game.Scene.GetComponent<FUISweetBonanzaMainComponent>() != null)
                        Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SetResult(state, info, 0, true);
                    break;
                case "Slots_Gatot_Game":
                    if(Game.Scene.GetComponent<FUIGatotMainComponent>() != null)
                         Game.Scene.GetComponent<FUIGatotMainComponent>().SetResult(state, info, 0, true);
                    break;
                case "Slots_Mahjong_Game":
                    if (Game.Scene.GetComponent<FUIMahjong_MainComponent>() != null)
                        Game.Scene.GetComponent<FUIMahjong_MainComponent>().SetResult(state, info, 0, true);
                    break;

            }
        }

        /// <summary>
        /// ItemDic maps reel numbers 1–6 to recorded strips; RowCount_Dic keeps, per reel, the next
        /// strip position to read, so refills continue where the previous reads stopped.
        /// </summary>
        public FreeGameResultData GetAllOdd(Dictionary<int,List<int>> ItemDic)
        { 
            FreeGameResultData data = new FreeGameResultData();
            Dictionary<int, int> RowCount_Dic = new Dictionary<int, int>();
            for (int i = 1; i <= 6; i++) RowCount_Dic[i] = 0;
            Dictionary<int, List<int>> ResultDic = new Dictionary<int, List<int>>();
            Dictionary<int, int> CardType_Dic = new Dictionary<int, int>();
            // Only symbols 1–10 are counted; multiplier symbols fail the ContainsKey checks below.
            for (int i = 1; i <= 10; i++) CardType_Dic[i] = 0;
            Dictionary<int, int> SpecialDragonDic = new Dictionary<int, int>();
            Dictionary<int, List<int>> ItemDic_Copy = new Dictionary<int, List<int>>();
            for (int i = 1; i <= 6; i++)
            {
                ItemDic_Copy[i] = new List<int>();
                ResultDic[i] = new List<int>();
                for (int j = 0; j < 5; j++)
                {
                    int item = GetSlotsItem(ItemDic, i, RowCount_Dic[i]);
                    // Symbols above 10 are multipliers; every one read is kept, including two on
                    // one reel.
                    if (item > 10)
                    {
                        SpecialDragonDic[SpecialDragonDic.Count] = item;
                    }
                    if (CardType_Dic.ContainsKey(item))
                    {
                        CardType_Dic[item]++;
                    }
                    ItemDic_Copy[i].Add(item);
                    ResultDic[i].Add(item);
                    RowCount_Dic[i]++;
                }
            }
            int baseOdds = 0;
            int winOdds;
            // Each pass pays every type with eight or more counted, removes all of that type from
            // the visible reels and zeroes its count; a pass with no win ends the loop. Example:
            // nine of symbol 3 add GetWinRate(3, 9), which is the rate_1 value.
            do
            {
                winOdds = 0;
               
                for (int i = 1; i <= 9; i++)
                {
                    if (CardType_Dic[i] >= 8)
                    {
                        foreach (var item in ItemDic_Copy)
                        {
                            item.Value.RemoveAll(v => v == i);
                        }
                        winOdds += SlotsHelperComponent.Instance.GetWinRate(i, CardType_Dic[i]);
                        CardType_Dic[i] = 0;
                    }
                }
                if (winOdds > 0)
                {
                    foreach (var item in ItemDic_Copy)
                    {
                        // Refill reads each reel's strip onward until it shows five symbols again;
                        // a strip too short for these reads makes the list indexer in GetSlotsItem
                        // throw.
                        while (item.Value.Count < 5)
                        {
                            int newResult = GetSlotsItem(ItemDic, item.Key, RowCount_Dic[item.Key]);
                            if(newResult > 10)
                            {
                                SpecialDragonDic[SpecialDragonDic.Count] = newResult;
                            }
                            if (CardType_Dic.ContainsKey(newResult))
                            {
                                CardType_Dic[newResult]++;
                            }
                            ResultDic[item.Key].Add(newResult);
                            RowCount_Dic[item.Key]++;
                            item.Value.Add(newResult);
                        }
                    }
                    baseOdds += winOdds;
                }
            } while (winOdds > 0);
            data.BaseOdds = baseOdds;
            int multiper = 0;
            // Multiplier values add rather than multiply: symbols 11 and 17 give 2 + 10 = 12, so
            // cascade odds of 50 become 600 here, while data.BaseOdds keeps the 50.
            foreach(var item in SpecialDragonDic)
            {
                if (SlotsHelperComponent.Instance.Multiple_Dic.TryGetValue(item.Value, out var value))
                {
                    multiper += value;
                }
            }
            if (multiper > 0)
            {
                baseOdds *= multiper;
            }
            if (baseOdds > 0) data.Muliper = multiper;
            // The scatter count includes scatters read during refills, not only those on the first
            // screen.
            var Scatter_Count = CardType_Dic[10];
            if (Scatter_Count >= 4)
            {
                data.ScatterOdds = SlotsHelperComponent.Instance.GetWinRate(10, Scatter_Count);
                baseOdds += data.ScatterOdds;
            }
            return data;
        }

        /// <summary>
        /// Spins without a paying multiplier add their BaseOdds unmultiplied. Otherwise the
        /// multiplier builds up across the run, so spin multipliers 5 then 3 give 5 then 8; with
        /// isSweetBonanzaGame each spin uses only its own, giving 5 then 3. Scatter odds are added
        /// last and unmultiplied.
        /// </summary>
        public List<int> CreateFreeGame(bool isSweetBonanzaGame = false)
        {
            List<int> freeGameOddsList = new List<int>();
            int muliper = 0;
            for (int i = 0; i < this.Result.Count; i++)
            {
                IList<M_Slots_Zeus_Item> items = this.Result[i];
                Dictionary<int, List<int>> ItemDic = new Dictionary<int, List<int>>();
                
                for (int j = 1; j <= 6; j++)
                {
                    ItemDic[j] = new List<int>();
                    // Reel j takes the strip of recorded item j - 1, so each recorded spin needs
                    // at least six items.
                    ItemDic[j].AddRange(items[j - 1].Result);
                }
                var data = GetAllOdd(ItemDic);
                
                if (data.Muliper > 0)
                {
                    if(!isSweetBonanzaGame)
                        muliper += data.Muliper;
                    else
                        muliper = data.Muliper;
                    var result_Rate = muliper * data.BaseOdds;
                    freeGameOddsList.Add(result_Rate);
                }
                else
                {
                    freeGameOddsList.Add(data.BaseOdds);
                }
                freeGameOddsList[freeGameOddsList.Count - 1] += data.ScatterOdds;
                
                // The first spin whose odds pass 500000 is kept and ends the list.
                if(freeGameOddsList[freeGameOddsList.Count - 1] > 500000)
                {
                    break;
                }
            }

            return freeGameOddsList;
        }

        private int GetSlotsItem(Dictionary<int, List<int>> ItemDic,int rowIndex,int Index)
        {
            return ItemDic[rowIndex][Index];
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Only Result is released; AllOdds stays as it is.
            Result = null;
        }
    }
}
