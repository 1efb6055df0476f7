/*
 * Object pool of Zeus scroll items for one scroll column. Each item is created from the
 * Slots_Zeus@ZeusGame package, added hidden to the column's GComponent, and wrapped with the
 * column and its pool component. GetItem reuses a queued item before creating a new one, and
 * Recycle puts items back in the queue.
 */
using ETModel;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Zeus_ScrollColumnPoolComponentAwakeSystem : AwakeSystem<Zeus_ScrollColumnPoolComponent, FUIZeus_Slots_ScrollColumnComponent>
    {
        public override void Awake(Zeus_ScrollColumnPoolComponent self, FUIZeus_Slots_ScrollColumnComponent a)
        {
            self.Awake(a);
        }
    }


    public class Zeus_ScrollColumnPoolComponent : Component
    {
        private Queue<FUIZeus_Scroll_ItemComponent> Items_Pool = new Queue<FUIZeus_Scroll_ItemComponent>();
        private FUIZeus_Slots_ScrollColumnComponent Column_component;
        public void Awake(FUIZeus_Slots_ScrollColumnComponent component)
        {
            Column_component = component;
        }

        /// <summary>
        /// Prefills ten items. Calling it again adds ten more, because the queue is not cleared
        /// first.
        /// </summary>
        public void InitPool()
        {
            int count = 10;
            for (int i = 0; i < count; i++)
            {
                Items_Pool.Enqueue(Create());
            }
        }

        /// <summary>
        /// An empty queue makes a new item instead of failing, so the pool grows with demand.
        /// </summary>
        public FUIZeus_Scroll_ItemComponent GetItem()
        {
            if (Items_Pool.Count > 0)
            {
                return Items_Pool.Dequeue();
            }
            return Create();
        }

        private FUIZeus_Scroll_ItemComponent Create()
        {
            GObject obj = UIPackage.CreateObject("Slots_Zeus@ZeusGame", "Zeus_Scroll_Item");
            Column_component.GComponent.AddChild(obj);
            // New items start hidden, and showing them is left to whoever takes the item.
            obj.visible = false;
            FUIZeus_Scroll_ItemComponent item = FUIZeus_Scroll_ItemComponent.GetFromPool(obj, Column_component, Column_component.PoolComponent);
            return item;
        }
        public void Recycle(FUIZeus_Scroll_ItemComponent obj)
        {
            // A null item is ignored.
            if (obj != null)
            {
                Items_Pool.Enqueue(obj);
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Clearing only drops the queue's references; the pooled items are not disposed here.
            Items_Pool.Clear();
        }
    }
}
