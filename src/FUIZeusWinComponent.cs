/*
 * Highlights wins on a six-column slot grid. Awake wraps the first six children of the given view
 * in column components. PlayWinKaung hands each column its own list from a dictionary keyed 0 to
 * 5. PlayWinGold turns each result entry into a grid cell and a payout, then has the column that
 * owns that cell show the payout.
 */
using System.Collections.Generic;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeusWinComponentAwakeSystem : AwakeSystem<FUIZeusWinComponent, FUIZeus_Win>
    {
        public override void Awake(FUIZeusWinComponent self, FUIZeus_Win a)
        {
            self.Awake(a);
        }
    }
    
    public class FUIZeusWinComponent : Component
    {
        private FUIZeus_Slots_WinColumnComponent[] winColumns;
        
        
        public void Awake(FUIZeus_Win component)
        {
            winColumns = new FUIZeus_Slots_WinColumnComponent[6];
            for (int i = 0;i < 6;i++)
            {
                winColumns[i] = FUIZeus_Slots_WinColumnComponent.Create(component.self.GetChildAt(i),this);
            }
        }
        
        public void PlayWinKaung(Dictionary<int,List<int>> result_dic)
        {
            for (int i = 0; i < 6; i++)
            {
                // result_dic must hold every key from 0 to 5, or the lookup throws
                // KeyNotFoundException.
                winColumns[i].PlayWinKuang(result_dic[i]);
            }
        }

        public void PlayWinGold(Dictionary<int, List<int>> result_Dic,Dictionary<int,int> rate_Dic,long yafen)
        {
            List<int> indexList = new List<int>();
            List<long> goldList = new List<long>();
            foreach (var item in result_Dic)
            {
                indexList.Add(SlotsHelperComponent.Instance.GetResulGoldIndex(item.Value));
                // The payout is rate times bet divided by 100. The multiplication runs first, so
                // the truncating division comes last: rate 150 with yafen 200 gives 300.
                goldList.Add(rate_Dic[item.Key]*yafen/100);
            }
            for (int i = 0; i < indexList.Count; i++)
            {
                // Cells are numbered five per column, so index 13 goes to column 2, row 3.
                winColumns[indexList[i]/5].PlayWinGold(indexList[i]%5,goldList[i]);
            }
        }
    }
}
