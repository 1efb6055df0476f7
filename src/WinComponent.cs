/*
 * Splits the win overlay into six reel columns of five cells and passes win highlights and per-win
 * gold popups to the right cells. Column components are made from the overlay's first six children
 * in Awake, and both Play methods index into that array.
 */
#region

using System.Collections.Generic;
using FairyGUI;
using ETModel;
using UnityEngine;

#endregion

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_WinComponentAwakeSystem :AwakeSystem<FUISweetBonanza_WinComponent, FUISweetBonanza_Win>
    {
        public override void Awake(FUISweetBonanza_WinComponent self, FUISweetBonanza_Win a)
        {
            self.Awake(a);
        }
    }
    public class FUISweetBonanza_WinComponent : Component
    {
        /// <summary>
        /// 奖励转盘列集合
        /// </summary>
        private FUISweetBonanza_Win_ScrollColumnComponent[] winColumns;
        public void Awake(FUISweetBonanza_Win component)
        {
            winColumns = new FUISweetBonanza_Win_ScrollColumnComponent[6];
            for (int i = 0; i < 6; i++)
            {
                winColumns[i] = FUISweetBonanza_Win_ScrollColumnComponent.Create(component.self.GetChildAt(i),this);
            }
        }

        /// <summary>
        /// 播放赢分闪框动画
        /// </summary>
        /// <param name="result_dic"></param>
        public void PlayWinKaung(Dictionary<int,List<int>> result_dic)
        {
            for (int i = 0; i < 6; i++)
            {
                // Expects keys 0 through 5, one per column; a missing key makes the dictionary
                // indexer throw.
                winColumns[i].PlayWinKuang(result_dic[i]);
            }
        }

        /// <summary>
        /// 播放赢分金币动画
        /// </summary>
        /// <param name="result_Dic">符号下标集合</param>
        /// <param name="rate_Dic">对应的金币倍数</param>
        /// <param name="yafen">压分</param>
        public void PlayWinGold(Dictionary<int, List<int>> result_Dic, Dictionary<int, int> rate_Dic,long yafen)
        {
            List<int> indexs = new List<int>();
            List<long> golds = new List<long>();
            foreach (var item in result_Dic)
            {
                // For each winning symbol, the helper chooses one grid index where its gold popup
                // appears.
                indexs.Add(SlotsHelperComponent.Instance.GetResulGoldIndex(item.Value));
                // Integer arithmetic on a long, so fractions are dropped: a rate of 250 on a stake
                // of 1,000 gives 2,500.
                golds.Add(rate_Dic[item.Key] * yafen / 100);
            }

            for (int i = 0; i < indexs.Count; i++)
            {
                // Indices run column by column, five cells each: index 7 means column 1, row 2,
                // and valid indices are 0 to 29.
                int columnIndex = indexs[i] / 5;
                int rowIndex = indexs[i] % 5;
                winColumns[columnIndex].PlayWinGold(rowIndex,golds[i]);
            }
        }

        public override void Dispose()
        {
            if(this.IsDisposed)
                return;
            winColumns = null;
            base.Dispose();
        }
    }
}
