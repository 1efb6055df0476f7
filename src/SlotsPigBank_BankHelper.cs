/*
 * Turns pig-bank bonus configuration into lookup tables and uses them to group a spin result's
 * indices into bonus shapes. SetBounsConfigs must run first, because it fills the two static
 * dictionaries that CalculateBonus and GetSinglePigBankPos read; both are keyed by config Id and
 * then by row. CalculateBonus greedily matches index patterns against a working copy of the
 * result, and CalcBounusChange compares two such results by type and position. The remaining
 * methods map a bonus shape to fixed values: a scroll height, a cell count and the prize entries
 * shown for it. The small classes at the end carry these results.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    public static class SlotsPigBankBounsHelper
    {
        /// <summary>
        /// Maps config Id to row number to the list of ints parsed from that row's IndexArray
        /// string; stays null until SetBounsConfigs runs.
        /// </summary>
        public static Dictionary<int, Dictionary<int, List<int>>> BounsIndex_Dic;
        /// <summary>
        /// Maps config Id to row number to that row's PosAarray string, so a row key here pairs
        /// with the same row key in BounsIndex_Dic.
        /// </summary>
        public static Dictionary<int, Dictionary<int, string>> BounsPos_Dic;

        /// <summary>
        /// Rebuilds both tables from scratch on every call, so entries from an earlier load do not
        /// survive; a repeated config Id makes Add throw ArgumentException partway through and
        /// leaves the tables half filled.
        /// </summary>
        public static void SetBounsConfigs()
        {
            IGameConfig[] configArray = Game.Scene.GetComponent<GameConfigComponent>()
                .GetAll(typeof(PigBankBonusConfig));
            BounsIndex_Dic = new Dictionary<int, Dictionary<int, List<int>>>();
            BounsPos_Dic = new Dictionary<int, Dictionary<int, string>>();
            for (var i = 0; i < configArray.Length; i++)
            {
                PigBankBonusConfig bonusConfig = (PigBankBonusConfig) configArray[i];
                // The Id is cast to int because both dictionaries are keyed by int; CalculateBonus
                // later looks up Ids 1 to 11 directly.
                BounsIndex_Dic.Add((int) bonusConfig.Id, TransformIndex(bonusConfig.IndexArray));
                BounsPos_Dic.Add((int) bonusConfig.Id, TransformPos(bonusConfig.PosAarray));
            }
        }

        /// <summary>
        /// Reads the position string at the given row of config Id 11; it throws if SetBounsConfigs
        /// has not run or if Id 11 has no such row.
        /// </summary>
        public static string GetSinglePigBankPos(int index)
        {
            return BounsPos_Dic[11][index];
        }

        /// <summary>
        /// Shapes ending in 3 get 450 and shapes ending in 2 get 290; any other value, including
        /// the 1X shapes, falls through to 0.
        /// </summary>
        public static int GetBonusScrollHeight(E_PigBank_Bouns bouns)
        {
            switch (bouns)
            {
                case E_PigBank_Bouns.Bonus_5X3:
                case E_PigBank_Bouns.Bonus_4X3:
                case E_PigBank_Bouns.Bonus_3X3:
                case E_PigBank_Bouns.Bonus_2X3:
                    return 450;
                case E_PigBank_Bouns.Bonus_5X2:
                case E_PigBank_Bouns.Bonus_4X2:
                case E_PigBank_Bouns.Bonus_3X2:
                case E_PigBank_Bouns.Bonus_2X2:
                    return 290;
                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Returns the product of the two numbers in the shape name, so Bonus_4X3 gives 4 × 3 = 12
        /// and both 2X3 and 3X2 give 6; shapes not listed give 0.
        /// </summary>
        public static int GetBonusResultByType(E_PigBank_Bouns bouns)
        {
            switch (bouns)
            {
                case E_PigBank_Bouns.Bonus_5X3:
                    return 15;
                case E_PigBank_Bouns.Bonus_4X3:
                    return 12;
                case E_PigBank_Bouns.Bonus_5X2:
                    return 10;
                case E_PigBank_Bouns.Bonus_3X3:
                    return 9;
                case E_PigBank_Bouns.Bonus_4X2:
                    return 8;
                case E_PigBank_Bouns.Bonus_2X3:
                case E_PigBank_Bouns.Bonus_3X2:
                    return 6;
                case E_PigBank_Bouns.Bonus_2X2:
                    return 4;
                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Builds a new list on each call, so callers may modify it. Gold amounts come first in
        /// ascending order, followed by jackpot tiers. Gold entries keep Type None and jackpot
        /// entries keep Gold 0 from the constructor. Shapes not listed return an empty list.
        /// </summary>
        public static List<PigBankBonusItemInfo> GetBonusItemInfo(E_PigBank_Bouns bouns)
        {
            List<PigBankBonusItemInfo> bonusInfos = new List<PigBankBonusItemInfo>();
            switch (bouns)
            {
                case E_PigBank_Bouns.Bonus_5X3:
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 5000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 6000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 6250});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 7500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 10000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 20000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 37500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Major});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Grand});
                    break;
                case E_PigBank_Bouns.Bonus_4X3:
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 3000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 4000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 5000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 7500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 12500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Minor});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Major});
                    break;
                case E_PigBank_Bouns.Bonus_5X2:
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 3000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 4000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 5000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 7500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Mini});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Minor});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Major});
                    break;
                case E_PigBank_Bouns.Bonus_3X3:
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 1500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 3000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 3500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 5000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Mini});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Minor});
                    break;
                case E_PigBank_Bouns.Bonus_4X2:
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 750});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 1000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 1500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 4000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Mini});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Minor});
                    break;
                case E_PigBank_Bouns.Bonus_2X3:
                // Both six-cell shapes share one prize table.
                case E_PigBank_Bouns.Bonus_3X2:
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 750});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 1000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 1500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 2000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Mini});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Minor});
                    break;
                case E_PigBank_Bouns.Bonus_2X2:
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 300});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 400});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 500});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 750});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Gold = 1000});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Mini});
                    bonusInfos.Add(new PigBankBonusItemInfo() {Type = E_JackPotType.Minor});
                    break;
                default:
                    break;
            }

            return bonusInfos;
        }

        /// <summary>
        /// Covers only the single-column shapes; any other shape gets an entry with Gold 0 and Type
        /// None.
        /// </summary>
        public static PigBankBonusItemInfo GetSmallBonusItemInfo(E_PigBank_Bouns bouns)
        {
            PigBankBonusItemInfo bonusInfo = new PigBankBonusItemInfo();
            switch (bouns)
            {
                case E_PigBank_Bouns.Bonus_1X3:
                    bonusInfo.Gold = 250;
                    break;
                case E_PigBank_Bouns.Bonus_1X2:
                    bonusInfo.Gold = 150;
                    break;
                case E_PigBank_Bouns.Bonus_1X1:
                    bonusInfo.Gold = 50;
                    break;
                default:
                    break;
            }

            return bonusInfo;
        }

        /// <summary>
        /// The key is the 0-based position in IndexArray, so a two-element array gives keys 0 and
        /// 1, each holding what the ToList&lt;int&gt;('_') extension returns for that string.
        /// </summary>
        public static Dictionary<int, List<int>> TransformIndex(string[] IndexArray)
        {
            Dictionary<int, List<int>> dic = new Dictionary<int, List<int>>();
            for (int i = 0; i < IndexArray.Length; i++)
            {
                dic.Add(i, IndexArray[i].ToList<int>('_'));
            }

            return dic;
        }

        /// <summary>
        /// Uses the same 0-based keys as TransformIndex, which is what lets CalculateBonus read
        /// posDic[item.Key] for a matched index row; the position array must be at least as long as
        /// the index array or that lookup throws.
        /// </summary>
        public static Dictionary<int, string> TransformPos(string[] posArray)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            for (int i = 0; i < posArray.Length; i++)
            {
                dic.Add(i, posArray[i]);
            }

            return dic;
        }

        /// <summary>
        /// Walks config Ids 1 to 11 in order and, within each Id, its rows; a row wins when all of
        /// its indices are still unclaimed, so lower Ids take priority. Example: result [1,2,3],
        /// with Id 1 holding row {1,2} and Id 2 holding row {3}, yields two entries and an empty
        /// temp, which ends both loops. Indices that match no row are simply left over. Throws if
        /// SetBounsConfigs has not run or if any Id from 1 to 11 is missing.
        /// </summary>
        public static PigBankBonusInfo CalculateBonus(IList<int> result)
        {
            // Works on a copy so that RemoveAll never changes the caller's result.
            List<int> temp = result.ToList();
            PigBankBonusInfo data = new PigBankBonusInfo();
            for (int i = 1; i < 12; i++)
            {
                Dictionary<int, List<int>> indexDic = BounsIndex_Dic[i];
                Dictionary<int, string> posDic = BounsPos_Dic[i];
                foreach (var item in indexDic)
                {
                    // An empty row counts as matched here, because IsContains returns true for an
                    // empty list.
                    if (IsContains(temp, item.Value))
                    {
                        // The enum value is the config Id itself, so Id i has to line up with the
                        // numeric values of E_PigBank_Bouns.
                        data.BonusInfo.Add(new PigBankBonusSignleInfo((E_PigBank_Bouns) i, posDic[item.Key]));
                        // RemoveAll edits temp in place and returns the same list, so the
                        // reassignment does not change which list is used.
                        temp = RemoveAll(temp, item.Value);

                        if (temp.Count <= 0)
                        {
                            break;
                        }
                    }
                }

                // The inner break only leaves the row loop; this second check also stops the scan
                // of the remaining Ids.
                if (temp.Count <= 0)
                {
                    break;
                }
            }

            return data;
        }

        /// <summary>
        /// Removes every occurrence of each list2 value from list1 in place and returns list1
        /// itself, not a copy. The i-- makes the loop retry the same value until none is left, so
        /// list1 [3,3,5] with list2 [3] becomes [5] after two removals.
        /// </summary>
        public static List<int> RemoveAll(List<int> list1, List<int> list2)
        {
            List<int> result = list1;
            for (int i = 0; i < list2.Count; i++)
            {
                if (list1.Contains(list2[i]))
                {
                    list1.Remove(list2[i]);
                    i--;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true when every value of list2 appears somewhere in list1. Counts are ignored,
        /// so [1] contains [1,1], and an empty list2 is always contained.
        /// </summary>
        public static bool IsContains(List<int> list1, List<int> list2)
        {
            for (int i = 0; i < list2.Count; i++)
            {
                if (!list1.Contains(list2[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Compares two results by Type and Pos. BonusInfo gets new entries that are absent from
        /// old, BonusInfo_1 gets new entries that are also in old, and BonusInfo_2 gets old entries
        /// that matched nothing in new. Example: old {A,B} and new {B,C} give C, B and A
        /// respectively.
        /// </summary>
        public static PigBankBonusFinalInfo CalcBounusChange(PigBankBonusInfo old_Info, PigBankBonusInfo new_Info)
        {
            PigBankBonusFinalInfo finalBonus = new PigBankBonusFinalInfo();
            for (int i = 0; i < new_Info.BonusInfo.Count; i++)
            {
                if (!IsContains(old_Info.BonusInfo, new_Info.BonusInfo[i]))
                {
                    finalBonus.BonusInfo.Add(new_Info.BonusInfo[i]);
                }
                else
                {
                    finalBonus.BonusInfo_1.Add(new_Info.BonusInfo[i]);
                }
            }

            // BonusInfo_1 holds exactly the new entries that match an old one, so checking against
            // it gives the same answer as checking against new_Info.
            for (int i = 0; i < old_Info.BonusInfo.Count; i++)
            {
                if (!IsContains(finalBonus.BonusInfo_1, old_Info.BonusInfo[i]))
                {
                    finalBonus.BonusInfo_2.Add(old_Info.BonusInfo[i]);
                }
            }

            return finalBonus;
        }

        /// <summary>
        /// Matches by value on Type and Pos, because each CalculateBonus call creates new
        /// PigBankBonusSignleInfo objects.
        /// </summary>
        public static bool IsContains(List<PigBankBonusSignleInfo> infos, PigBankBonusSignleInfo info)
        {
            for (int i = 0; i < infos.Count; i++)
            {
                if (infos[i].Type == info.Type && infos[i].Pos == info.Pos)
                {
                    return true;
                }
            }

            return false;
        }
    }

    #region 辅助类

    /// <summary>
    /// Result of CalcBounusChange; all three lists start empty rather than null, so they can be
    /// added to or iterated at once.
    /// </summary>
    public class PigBankBonusFinalInfo
    {
        public List<PigBankBonusSignleInfo> BonusInfo;
        public List<PigBankBonusSignleInfo> BonusInfo_1;
        public List<PigBankBonusSignleInfo> BonusInfo_2;

        public PigBankBonusFinalInfo()
        {
            BonusInfo = new List<PigBankBonusSignleInfo>();
            BonusInfo_1 = new List<PigBankBonusSignleInfo>();
            BonusInfo_2 = new List<PigBankBonusSignleInfo>();
        }
    }

    /// <summary>
    /// Output of CalculateBonus, with one entry per matched shape in the order the shapes were
    /// matched.
    /// </summary>
    public class PigBankBonusInfo
    {
        public List<PigBankBonusSignleInfo> BonusInfo;

        public PigBankBonusInfo()
        {
            BonusInfo = new List<PigBankBonusSignleInfo>();
        }
    }

    /// <summary>
    /// One matched shape, holding its type and the position string taken from config.
    /// </summary>
    public class PigBankBonusSignleInfo
    {
        public E_PigBank_Bouns Type;
        public string Pos;

        public PigBankBonusSignleInfo(E_PigBank_Bouns type, string pos)
        {
            Type = type;
            Pos = pos;
        }
    }

    /// <summary>
    /// A prize entry holds either a Gold amount or a jackpot Type; the constructor sets Gold to 0
    /// and Type to None, so the unused field always has a fixed value.
    /// </summary>
    public class PigBankBonusItemInfo
    {
        public int Gold;
        public E_JackPotType Type;

        public PigBankBonusItemInfo()
        {
            Gold = 0;
            Type = E_JackPotType.None;
        }
    }

    #endregion
}
