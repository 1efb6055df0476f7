/*
 * Drives the win highlights for one reel column through six item components. Create wraps a
 * GObject, parents it to the win panel and adds this component, and the awake system then calls
 * Awake to fill Items. Row indices coming from results are shifted up by one before they index
 * Items.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMahjong_WinCloumnComponentAwakeSystem : AwakeSystem<FUIMahjong_WinCloumnComponent, FUIMahjong_WinCloumn>
    {
        public override void Awake(FUIMahjong_WinCloumnComponent self, FUIMahjong_WinCloumn a)
        {
            self.Awake(a);
        }
    }

    /// <summary>
    /// Slots_Hu
    /// </summary>
    public class FUIMahjong_WinCloumnComponent : Component
    {
        public FUIItem_Mahjong_WinComponent[] Items;

        public void Awake(FUIMahjong_WinCloumn gComponent)
        {
             
            // Children are read in reverse order: Items[0] is child 5 and Items[5] is child 0.
            Items = new FUIItem_Mahjong_WinComponent[6];
            for (int i = 0; i < 6; i++)
            {
                
                Items[i] = FUIItem_Mahjong_WinComponent.GetFromPool(gComponent.self.GetChildAt(5 - i), this);
            }
        } 

        public static FUIMahjong_WinCloumnComponent Create(GObject gObject, FUIMahjong_WinComponent parent)
        {
            var gCom = FUIMahjong_WinCloumn.Create(gObject);
            gCom.Parent = parent;
            return gCom.AddComponent<FUIMahjong_WinCloumnComponent, FUIMahjong_WinCloumn>(gCom);
        }

        /// <summary>
        /// Each entry of result is a row index. The item one slot higher plays, using the card type
        /// at the unshifted index. For example, result [2] plays Items[3] with cardType[2]. Row
        /// values have to stay within 0..4 so that index+1 fits the six items.
        /// </summary>
        public void PlayWin(List<int> result, List<int> cardType)
        { 
            for (int i = 0; i < result.Count; i++)
            {
                Items[result[i] + 1].PlayWin(cardType[result[i]]);
            }
        }

        /// <summary>
        /// Uses the same +1 row shift as PlayWin but passes no card type.
        /// </summary>
        public void PlayScatterWin(List<int> result)
        {
            for (int i = 0; i < result.Count; i++)
            {
                Items[result[i] + 1].PlayScatterWin();
            }
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            // The item components are not disposed here; only the array reference is cleared.
            base.Dispose();
            Items = null;
        }
    }
}
