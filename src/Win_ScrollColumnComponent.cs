/*
 * Represents one reel column of the win overlay as five pooled cell components, one per row, built
 * from the column's first five children. Create wraps the FairyGUI object, attaches it under the
 * parent and adds this component, which runs Awake through the awake system above.
 */
#region

using System.Collections.Generic;
using FairyGUI;
using ETModel;

#endregion

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_Win_ScrollColumnComponentAwakeSystem :AwakeSystem<FUISweetBonanza_Win_ScrollColumnComponent,GComponent>
    {
        public override void Awake(FUISweetBonanza_Win_ScrollColumnComponent self,GComponent a)
        {
            self.Awake(a);
        }
    }
    public class FUISweetBonanza_Win_ScrollColumnComponent : Component
    {
        private GComponent GComponent;
        public FUISweetBonanza_Win_ItemComponent[] Items;
        public void Awake(GComponent gComponent)
        {
            GComponent = gComponent;
            Items = new FUISweetBonanza_Win_ItemComponent[5];
            for (int i = 0; i < 5; i++)
            {
                Items[i] = FUISweetBonanza_Win_ItemComponent.GetFromPool(GComponent.GetChildAt(i),this);
            }
        }

        public static FUISweetBonanza_Win_ScrollColumnComponent Create(GObject gObject,Component parent)
        {
            var column = FUISweetBonanza_Win_ScrollColumn.Create(gObject);
            column.Parent = parent;
            // Adding the component with column.self triggers the awake system, which fills Items.
            var component= column.AddComponent<FUISweetBonanza_Win_ScrollColumnComponent,GComponent>(column.self);
            return component;
        }

        /// <summary>
        /// 播放赢分闪框动画
        /// </summary>
        /// <param name="result"></param>
        public void PlayWinKuang(List<int> result)
        {
            // Each entry is a row index from 0 to 4; a repeated index plays that cell's burst
            // again.
            for (int i = 0; i < result.Count; i++)
            {
                Items[result[i]].PlayWinKuang();
            }
        }

        /// <summary>
        /// 播放赢分金币动画
        /// </summary>
        /// <param name="index">对应的index</param>
        /// <param name="gold">对应的gold</param>
        public void PlayWinGold(int index,long gold)
        {
            // index is a row from 0 to 4, as worked out by the parent's division by five.
            Items[index].PlayWinGold(gold);
        }

        public override void Dispose()
        {
            if(this.IsDisposed) return;
            // Drops the references to the cells before base disposal.
            Items = null;
            base.Dispose();
        }
    }
}
