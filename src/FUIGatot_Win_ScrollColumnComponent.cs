/*
 * Wraps one column of five win-display items, built from the first five children of a UI
 * component, and sends win frame, burst and gold animations to items chosen by row index. Create
 * builds the UI object under a parent and attaches this component to it. The Play methods index
 * Items directly, so Items must be filled before they are called, and Dispose releases each item
 * before the base component.
 */
using FairyGUI;
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    public class FUIGatot_Win_ScrollColumnComponent :Component
    {
        private GComponent GComponent;
        public FUIGatot_Win_ItemComponent[] Items;
        public void Awake(GComponent gComponent)
        {
            GComponent = gComponent;
            // The array size of five matches the loop below, so children 0 to 4 of the component
            // become rows 0 to 4.
            Items = new FUIGatot_Win_ItemComponent[5];

            for(int i = 0; i < 5; i++)
            {
                Items[i] = FUIGatot_Win_ItemComponent.GetFromPool(GComponent.GetChildAt(i),this);
            }
        }

        public static FUIGatot_Win_ScrollColumnComponent Create(GObject gObject, Component parent)
        {
            FUIGatot_Win_ScrollColumn uI = FUIGatot_Win_ScrollColumn.Create(gObject);
            uI.Parent = parent;
            return uI.AddComponent<FUIGatot_Win_ScrollColumnComponent, GComponent>(uI.self);
        }

        public void PlayWinKuang(List<int> result)
        {
            // Each value in result is a row index into Items, so it must be 0 to 4; for result {0,
            // 2}, rows 0 and 2 play.
            for(int i = 0; i < result.Count; i++)
            {
                Items[result[i]].PlayWinKuang();
            }
        }

        public void PlayWinBoom(List<int> result)
        {
            for (int i = 0; i < result.Count; i++)
            {
                Items[result[i]].PlayWinBoom();
            }
        }

        public void PlayWinGold(int index,long gold)
        {
            Items[index].PlayWinGold(gold);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // Items are disposed before base.Dispose, so each child item is released while this
            // column is still marked live.
            for (int i = 0; i < Items.Length; i++)
            {
                Items[i].Dispose();
            }
            Items = null;
            base.Dispose();
        }
    }
}
