/*
 * Keeps a queue of reusable scroll item components for one reel column. Items are created as
 * hidden children of the column's UI component, handed out by GetItem and put back by Recycle, so
 * the column reuses items instead of creating new UI objects.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    public class StarLightPrincess_ScrollColumnPoolComponent : Component
    {
        private Queue<FUIStarLightPrincess_Scroll_ItemComponent> Items_Pool = new Queue<FUIStarLightPrincess_Scroll_ItemComponent>();
        private FUIStarLightPrincess_ScrollColumnComponent Column_component;

        public void Awake(FUIStarLightPrincess_ScrollColumnComponent component)
        {
            this.Column_component = component;
        }

        /// <summary>
        /// 初始化对象池
        /// </summary>
        public void InitPool()
        {
            // Pre-fills ten items; GetItem still creates more when the queue is empty, so the pool
            // has no upper size.
            for (int i = 0; i < 10; i++)
                Items_Pool.Enqueue(Create());
        }

        /// <summary>
        /// 获取一个
        /// </summary>
        /// <returns></returns>
        public FUIStarLightPrincess_Scroll_ItemComponent GetItem()
        {
            if (Items_Pool.Count > 0)
                return Items_Pool.Dequeue();
            else
                return Create();
        }

        /// <summary>
        /// 创建新的ScrollItem 注意这里是基础的Symbol
        /// </summary>
        /// <returns></returns>
        private FUIStarLightPrincess_Scroll_ItemComponent Create()
        {
            GObject cell = UIPackage.CreateObject("Slots_StarLightPrincess@StarLightPrincessGame", "StarLightPrincess_Scroll_Item");
            // The new cell is added to the column and hidden, and it stays a child of the column
            // while pooled.
            this.Column_component.GComponent.AddChild(cell);
            cell.visible = false;
            return FUIStarLightPrincess_Scroll_ItemComponent.GetFromPool(cell, this.Column_component, this.Column_component.PoolComponent);
        }

        /// <summary>
        /// 回收
        /// </summary>
        public void Recycle(FUIStarLightPrincess_Scroll_ItemComponent obj)
        {
            // Null is ignored; the same item given twice would be queued twice.
            if (obj != null)
                Items_Pool.Enqueue(obj);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Only the queue is emptied; the pooled items themselves are not disposed here.
            Items_Pool.Clear();
        }
    }
}
