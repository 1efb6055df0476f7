/*
 * Holds two sets of six win columns, one over each of the two FUIGatot_Win layers, and forwards
 * per-column results to them. PlayWinKaung hands each column its winning positions, and
 * PlayWinGold turns each win into a flat cell index and a gold amount.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_WinComponentAwakeSystem : AwakeSystem<FUIGatot_WinComponent, FUIGatot_Win, FUIGatot_Win>
    {
        public override void Awake(FUIGatot_WinComponent self, FUIGatot_Win a, FUIGatot_Win b)
        {
            self.Awake(a, b);
        }
    }

    public class FUIGatot_WinComponent : Component
    {
        private FUIGatot_Win_ScrollColumnComponent[] winColumns;
        private FUIGatot_Win_ScrollColumnComponent[] winColumns_Kuang;

        public void Awake(FUIGatot_Win component, FUIGatot_Win component_kuang)
        {
            winColumns = new FUIGatot_Win_ScrollColumnComponent[6];
            winColumns_Kuang = new FUIGatot_Win_ScrollColumnComponent[6];
            // Child i of each layer becomes column i, so both layers need at least six children.
            for (int i = 0; i < 6; i++)
            {
                winColumns[i] = FUIGatot_Win_ScrollColumnComponent.Create(component.self.GetChildAt(i), this);
                winColumns_Kuang[i] = FUIGatot_Win_ScrollColumnComponent.Create(component_kuang.self.GetChildAt(i), this);
            }
        }

        /// <summary>
        /// result_dic must have keys 0 to 5; a missing key throws KeyNotFoundException.
        /// </summary>
        public void PlayWinKaung(Dictionary<int, List<int>> result_dic)
        {
            for (int i = 0; i < 6; i++)
            {
                winColumns[i].PlayWinBoom(result_dic[i]);
                winColumns_Kuang[i].PlayWinKuang(result_dic[i]);
            }
        }

        public void PlayWinGold(Dictionary<int, List<int>> result_Dic, Dictionary<int, int> rate_Dic, long yafen)
        {
            List<int> Win_Index = new List<int>();
            List<long> Win_Score = new List<long>();

            foreach (var item in result_Dic)
            {
                Win_Index.Add(SlotsHelperComponent.Instance.GetResulGoldIndex(item.Value));
                // rate is int and yafen is long, so the product is long before the integer
                // division: rate 150 on 200 gives 300.
                Win_Score.Add(rate_Dic[item.Key] * yafen / 100);
            }

            for (int i = 0; i < Win_Index.Count; i++)
            {
                // A flat index splits into column index / 5 and row index % 5, so 13 lands in
                // column 2, row 3. Only the first layer shows gold.
                winColumns[Win_Index[i] / 5].PlayWinGold(Win_Index[i] % 5, Win_Score[i]);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            winColumns = null;
            winColumns_Kuang = null;
        }
    }
}
