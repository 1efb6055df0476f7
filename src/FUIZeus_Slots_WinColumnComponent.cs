/*
 * Drives a win overlay column of five pooled win items, bound to the first five children of the
 * view. PlayWinKuang runs the frame animation on the listed rows, and PlayWinGold shows an amount
 * on one row.
 */
using FairyGUI;
using ETModel;
using System.Collections.Generic;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_Slots_WinColumnComponentAwakeSystem : AwakeSystem<FUIZeus_Slots_WinColumnComponent, GComponent>
    {
        public override void Awake(FUIZeus_Slots_WinColumnComponent self, GComponent a)
        {
            self.Awake(a);
        }
    }
    public class FUIZeus_Slots_WinColumnComponent : Component
    {
        private GComponent GComponent;
        public FUIZeus_Win_ItemComponent[] Items;

        public void Awake(GComponent gComponent)
        {
            GComponent = gComponent;
            // Descent draws children in reverse index order, so child 0 draws on top.
            GComponent.childrenRenderOrder = ChildrenRenderOrder.Descent;

            Items = new FUIZeus_Win_ItemComponent[5];
            for (int i = 0; i < 5; i++)
            {
                // Items[i] binds to child i, so the view needs at least five children.
                Items[i] = FUIZeus_Win_ItemComponent.GetFromPool(GComponent.GetChildAt(i), this);
            }
        }
        
        public static FUIZeus_Slots_WinColumnComponent Create(GObject gObject, Component parent)
        {
            FUIZeus_Slots_WinColumn gComponent = FUIZeus_Slots_WinColumn.Create(gObject);
            gComponent.Parent = parent;
            // AddComponent routes through the AwakeSystem above, which passes the view's
            // GComponent to Awake.
            return gComponent.AddComponent<FUIZeus_Slots_WinColumnComponent, GComponent>(gComponent.self);
        }

        #region 公共方法

        /// <summary>
        /// Each entry is a row index from 0 to 4 into Items.
        /// </summary>
        public void PlayWinKuang(List<int> result)
        {
            for (int i = 0; i < result.Count; i++)
            {
                Items[result[i]].PlayWinKuang();
            }
        }

        public void PlayWinGold(int index,long gold)
        {
            Items[index].PlayWinGold(gold);
        }

        #endregion
    }
}
