/*
 * Holds the symbol rules for a six-reel, five-row slot in which symbols below 10 pay, 10 is the
 * scatter and values above 10 are multipliers whose values live in Multiple_Dic. Calculate reads
 * one screen as a flat list of 30 cells, where cell i sits on reel i / 5 and row i % 5, and counts
 * symbol types, scatters and multipliers. The pay for a type and count comes from GetWinRate's
 * config lookup. The remaining methods copy, flatten or trim reel lists and turn Calculate's
 * winning cells into removals or records. Instance is set in Awake, so other components that use
 * SlotsHelperComponent.Instance need this component awake first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Result of Calculate: resultIndex_Dic maps each reel 0–5 to the rows of its winning cells,
    /// result_Dic maps each winning type to its flat cell indices, and ScatterRate counts whole
    /// bets.
    /// </summary>
    public class Slots_Result
    {
        public List<int> Scatter;
        public List<Slots_CardMultiple> Multiple;
        public List<int> CardType_List;
        public long ScatterRate;
        public Dictionary<int, List<int>> resultIndex_Dic;

        public Dictionary<int, int> result_CountDic;
        public Dictionary<int, List<int>> result_Dic;
        public Dictionary<int, int> result_WinRate_Dic;
    }

    public class Slots_MultipleInfo
    {
        public int Rate;
        public int CardAnimType;
        public float Scale;
    }

    [ObjectSystem]
    public class SlotsHelperComponentAwakeSystem : AwakeSystem<SlotsHelperComponent>
    {
        public override void Awake(SlotsHelperComponent self)
        {
            self.Awake();
        }
    }

    public class Slots_Item
    {
        public List<int> Result;

        public Slots_Item()
        {
            Result = new List<int>();
        }
    }

    /// <summary>
    /// Index is the flat cell index of a multiplier symbol, Rate its value from Multiple_Dic.
    /// </summary>
    public class Slots_CardMultiple
    {
        public int Index;
        public int Rate;
    }

    public class Slots_Record_Info
    {
        public int Count;
        public int CardType;
        public long WinGold;
    }

    public class Slots_AutoGame
    {
        public bool UnLimit { get; set; }

        public int Times { get; set; }
        /// <summary>
        /// 是否单次触发
        /// </summary>
        public bool UnitlBonus { get; set; }

        public Slots_AutoGame()
        {
            UnLimit = false;
            Times = 0;
            UnitlBonus = false;
        }
    }

    public class SlotsHelperComponent : Component
    {
        public static SlotsHelperComponent Instance { get; private set; }

        /// <summary>
        /// Priority order over the values 0–29; GetResulGoldIndex returns the first of these
        /// present in its list.
        /// </summary>
        public List<int> Result_Sort_List = new List<int>()
        {
            12,
            11,
            13,
            10,
            14,
            17,
            16,
            18,
            15,
            19,
            7,
            6,
            8,
            5,
            9,
            22,
            21,
            23,
            20,
            24,
            2,
            1,
            3,
            0,
            4,
            27,
            26,
            28,
            25,
            29,
        };

        /// <summary>
        /// Only keys 11–25 exist, so a larger symbol throws KeyNotFoundException wherever this map
        /// is indexed directly, as in Calculate and the GetMultipleInfo methods; GetAllOdd uses
        /// TryGetValue and skips it.
        /// </summary>
        public Dictionary<int, int> Multiple_Dic = new Dictionary<int, int>()
        {
            [11] = 2,
            [12] = 3,
            [13] = 4,
            [14] = 5,
            [15] = 6,
            [16] = 8,
            [17] = 10,
            [18] = 12,
            [19] = 15,
            [20] = 20,
            [21] = 25,
            [22] = 50,
            [23] = 100,
            [24] = 250,
            [25] = 500,
        };

        public void Awake()
        {
            Instance = this;
        }

        public List<float> GetTimeScale()
        {
            List<float> scale = new List<float>();
            scale.Add(1);
            scale.Add(1.5f);
            scale.Add(2);

            return scale;
        }

        /// <summary>
        /// If no listed value is present the first element is returned; an empty list then throws.
        /// </summary>
        public int GetResulGoldIndex(List<int> list)
        {
            for(int i = 0; i < Result_Sort_List.Count; i++)
            {
                if (list.Contains(Result_Sort_List[i]))
                {
                    return Result_Sort_List[i];
                }
            }
            return list[0];
        }

        /// <summary>
        /// Keeps the first five symbols of each reel, the visible screen, so every reel needs at
        /// least five entries.
        /// </summary>
        public List<Slots_Item> GetCurrentList(List<Slots_Item> AllResult)
        {
            List<Slots_Item> Current_Item_List = new List<Slots_Item>();
            for(int i = 0; i < AllResult.Count; i++)
            {
                Slots_Item item = new Slots_Item();
                for(int j = 0; j < 5; j++)
                {
                    item.Result.Add(AllResult[i].Result[j]);
                }
                Current_Item_List.Add(item);
            }
            return Current_Item_List;
        }

        public List<int> Transform(Slots_Item result)
        {
            List<int> transform_Item_List = new List<int>();
            for(int i = 0; i < result.Result.Count; i++)
            {
                transform_Item_List.Add(result.Result[i]);
            }
            return transform_Item_List;
        }

        public List<Slots_Item> TransfromResult(IList<M_Slots_Zeus_Item> item)
        {
            List<Slots_Item> temp_Item = new List<Slots_Item>();
            for (int i = 0; i < item.Count; i++)
            {
                temp_Item.Add(new Slots_Item()
                {
                    Result = item[i].Result.ToList()
                });
            }
            return temp_Item;
        }

        /// <summary>
        /// Reels are concatenated in order, so with five symbols each the flat index is reel * 5 +
        /// row, matching Calculate.
        /// </summary>
        public List<int> GetCurrentAllResult(List<Slots_Item> currentResult)
        {
            List<int> currentAllResult = new List<int>();
            for(int i=0;i<currentResult.Count;i++)
            {
                currentAllResult.AddRange(currentResult[i].Result);
            }
            return currentAllResult;
        }

        /// <summary>
        /// Works on the passed lists in place and returns the same object. Removals run in list
        /// order and each shifts later entries down, so rows must come highest first. Calculate's
        /// resultIndex_Dic is built that way, for example [4, 2, 0], which leaves each lower row in
        /// place until it is removed. dic needs keys 0–5.
        /// </summary>
        public List<Slots_Item> GetAllResult(List<Slots_Item> allResult,Dictionary<int,List<int>> dic)
        {
            for(int i = 0; i < 6; i++)
            {
                for(int j = 0; j < dic[i].Count; j++)
                {
                    allResult[i].Result.RemoveAt(dic[i][j]);
                }
            }
            return allResult;
        }

        /// <summary>
        /// Only counts of eight or more become records; WinGold scales the odds by the bet in
        /// hundredths, so odds 200 on yafen 500 give 1000.
        /// </summary>
        public List<Slots_Record_Info> GetRecordInfo(Dictionary<int,int> dic,long yafen)
        {
            List<Slots_Record_Info> list = new List<Slots_Record_Info>();
            foreach (var item in dic)
            {
                if (item.Value > 7)
                {
                    list.Add(new Slots_Record_Info()
                    {
                        Count = item.Value,
                        CardType = item.Key,
                        WinGold = GetWinRate(item.Key, item.Value) * yafen / 100,
                    });
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the highest reel, searching from 5 down, that has entries: for example 3 when
        /// only reels 1 and 3 do, and 5 when none do. dic needs keys 0–5.
        /// </summary>
        public int GetEndIndex(Dictionary<int, List<int>> dic)
        {
            int index = 5;
            for (int i = 5; i >= 0; i--)
            {
                if (dic[i].Count > 0)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// 返回中奖图形的赔率
        /// </summary>
        public int GetWinRate(int cardType, int count)
        {
            SlotsCardRateConfig slotsCardRateConfig = (SlotsCardRateConfig)Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(SlotsCardRateConfig), cardType);
            if (cardType == 10)
            {
                if (count == 4) return slotsCardRateConfig.rate_1;
                if (count == 5) return slotsCardRateConfig.rate_2;
                if (count == 6) return slotsCardRateConfig.rate_3;
            }
            else
            {
                if (count >= 12) return slotsCardRateConfig.rate_3;
                if (count >= 10) return slotsCardRateConfig.rate_2;
                if (count >= 8) return slotsCardRateConfig.rate_1;
            }
            return 0;
        }

        /// <summary>
        /// Scale is set only for types 17–21; all other types keep 0.
        /// </summary>
        public Slots_MultipleInfo GetMultipleInfo(int type,bool isScale=false)
        {
            Slots_MultipleInfo multipleInfo = new Slots_MultipleInfo();
            multipleInfo.Rate = Multiple_Dic[type];
            switch (type)
            {
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    multipleInfo.CardAnimType = (int)E_SlotsCardAnimType.Small;
                    break;
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                    multipleInfo.CardAnimType = (int)E_SlotsCardAnimType.Medium;
                    multipleInfo.Scale = 1.0f;
                    break;

                case 22:
                    multipleInfo.CardAnimType = (int)E_SlotsCardAnimType.Big;
                    break;
                case 23:
                case 24:
                case 25:
                    multipleInfo.CardAnimType = (int)E_SlotsCardAnimType.Special;
                    break;

            }
            return multipleInfo;
        }

        /// <summary>
        /// Types 24 and 25 get a Rate but keep the default CardAnimType and a Scale of 0.
        /// </summary>
        public Slots_MultipleInfo GetMultipleInfo_Sweet(int type)
        {
            Slots_MultipleInfo multipleInfo = new Slots_MultipleInfo();
            multipleInfo.Rate = Multiple_Dic[type];
            switch (type)
            {
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    multipleInfo.CardAnimType = (int)E_SlotsCardAnimType.Small;
                    multipleInfo.Scale = 0.4f;
                    break;
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                    multipleInfo.CardAnimType = (int)E_SlotsCardAnimType.Medium;
                    multipleInfo.Scale = 0.45f;
                    break;

                case 22:
                case 23:
                    multipleInfo.CardAnimType = (int)E_SlotsCardAnimType.Big;
                    multipleInfo.Scale = 0.5f;
                    break;

            }
            return multipleInfo;
        }

        /// <summary>
        /// Returns the last five entries; fewer than five makes the start index negative and the
        /// indexer throws.
        /// </summary>
        public Slots_Item ReloadCalcItem(Slots_Item zeus_Item)
        {
            Slots_Item item = new Slots_Item();
            for (int i = zeus_Item.Result.Count - 5; i < zeus_Item.Result.Count; i++)
            {
                item.Result.Add(zeus_Item.Result[i]);
            }
            return item;
        }

        public int GetCurrentMultipleCount(List<int> result)
        {
            int multipleCount = 0;
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i] > 10)
                {
                    multipleCount++;
                }
            }
            return multipleCount;
        }

        public Slots_Result Calculate(List<int> result)
        {
            Slots_Result slots_Result = new Slots_Result();
            slots_Result.Scatter = new List<int>();
            slots_Result.ScatterRate = 0;

            slots_Result.Multiple = new List<Slots_CardMultiple>();

            slots_Result.CardType_List = new List<int>();
            slots_Result.resultIndex_Dic = new Dictionary<int, List<int>>();//结果的下标字典

            slots_Result.result_CountDic = new Dictionary<int, int>();//key为图标的类型，value为同种图标的个数
            slots_Result.result_WinRate_Dic = new Dictionary<int, int>();//key为中奖图标的类型，value为对应图标的赔率
            slots_Result.result_Dic = new Dictionary<int, List<int>>();//key为中奖图标的类型，value为对应图标在列表中的下标


            for (int i = 0; i < result.Count; i++)
            {
                // Values below 10, including 0, are counted as pay symbols.
                if (result[i] < 10)
                {
                    if (!slots_Result.result_CountDic.ContainsKey(result[i]))
                    {
                        slots_Result.result_CountDic[result[i]] = 0;
                    }
                    slots_Result.result_CountDic[result[i]] += 1;
                }
                if (result[i] == 10)
                {
                    slots_Result.Scatter.Add(i);
                }
                if (result[i] > 10)
                {
                    slots_Result.Multiple.Add(new Slots_CardMultiple()
                    {
                        Rate = Multiple_Dic[result[i]],
                        Index = i
                    });
                }
            }
            // The scatter row is in hundredths of the bet, as the others; ScatterRate counts whole bets.
            if (slots_Result.Scatter.Count > 3)
            {
                // Integer division drops the remainder: a table value of 250 gives 2.
                slots_Result.ScatterRate = GetWinRate(10, slots_Result.Scatter.Count) / 100;
            }

            foreach (var item in slots_Result.result_CountDic)
            {
                // Eight or more of one type is a win; its odds go into result_WinRate_Dic.
                if (item.Value > 7)
                {
                    slots_Result.CardType_List.Add(item.Key);
                    slots_Result.result_Dic[item.Key] = new List<int>();
                    slots_Result.result_WinRate_Dic.Add(item.Key, this.GetWinRate(item.Key, item.Value));
                }
            }

            // All six reel keys exist even when empty, so GetEndIndex and GetAllResult can read
            // any of them.
            for (int i = 0; i < 6; i++)
            {
                slots_Result.resultIndex_Dic[i] = new List<int>();
            }

            // Walking from the last cell down fills both maps in descending order: a winning
            // symbol 4 in cell 13 adds row 3 under reel 2 and index 13 under symbol 4. A winning
            // cell at index 30 or beyond would ask for a reel key that does not exist.
            for (int i = result.Count - 1; i >= 0; i--)
            {
                if (slots_Result.CardType_List.Contains(result[i]))
                {
                    slots_Result.resultIndex_Dic[i / 5].Add(i % 5);
                    slots_Result.result_Dic[result[i]].Add(i);
                }
            }

            return slots_Result;
        }
    }
}
