/*
 * Builds the win overlay as five column components and passes per-column win or scatter results
 * down to them. Columns are read in reverse child order. Column i receives result_dic[i] and, for
 * normal wins, the card types in slots_Item[i].Result.
 */
using FairyGUI;
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMahjong_WinComponentAwakeSystem : AwakeSystem<FUIMahjong_WinComponent, FUIMahjong_Win>
    {
        public override void Awake(FUIMahjong_WinComponent self, FUIMahjong_Win a)
        {
            self.Awake(a);
        }
    }

    /// <summary>
    /// Slots_Hu
    /// </summary>
    public class FUIMahjong_WinComponent : Component
    {
        FUIMahjong_WinCloumnComponent[] slotsWinColumns;
        public void Awake(FUIMahjong_Win component)
        {
            // slotsWinColumns[0] wraps child 4 and slotsWinColumns[4] wraps child 0.
            slotsWinColumns = new FUIMahjong_WinCloumnComponent[5];
            for (int i = 0; i < 5; i++)
            {
                slotsWinColumns[i] = FUIMahjong_WinCloumnComponent.Create(component.self.GetChildAt(4 - i), this);
            }
        }

        /// <summary>
        /// result_dic needs keys 0..4 and slots_Item needs at least five entries; a missing key
        /// throws KeyNotFoundException.
        /// </summary>
        public void PlayWin(Dictionary<int, List<int>> result_dic, List<Slots_Item> slots_Item)
        {
            for (int i = 0; i < 5; i++)
            {
                slotsWinColumns[i].PlayWin(result_dic[i], slots_Item[i].Result);
            }
        }

        public void PlayScatterWin(Dictionary<int, List<int>> result_dic)
        {
            for (int i = 0; i < 5; i++)
            {
                slotsWinColumns[i].PlayScatterWin(result_dic[i]);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose(); 
            // Each column is disposed after the base dispose, and then the array is cleared.
            for (int i = 0; i < slotsWinColumns.Length; i++)
            {
                slotsWinColumns[i].Dispose();
            }
            slotsWinColumns = null;
        }
    }
}
