/*
 * Keeps a queue of reusable scroll items for one column. Awake stores the column, and InitPool
 * fills the queue with 20 items. GetItem takes an item from the queue or builds a new one, and
 * Recycle puts items back. Every item is created as a hidden child of the column's GComponent and
 * is tied to the column's PoolComponent. Awake must run before InitPool or GetItem, because Create
 * reads the column.
 */
using ETModel;
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class Gatot_ScrollColumnPoolComponentAwakeSystem : AwakeSystem<Gatot_ScrollColumnPoolComponent, FUIGatot_ScrollColumnComponent>
    {
        public override void Awake(Gatot_ScrollColumnPoolComponent self, FUIGatot_ScrollColumnComponent a)
        {
            self.Awake(a);
        }
    }
    public class Gatot_ScrollColumnPoolComponent :Component
    {
        private FUIGatot_ScrollColumnComponent Column_component;
        private Queue<FUIGatot_Scroll_ItemComponent> Items_Pool = new Queue<FUIGatot_Scroll_ItemComponent>();
        public void Awake(FUIGatot_ScrollColumnComponent component)
        {
            Column_component = component;
        }

        public void InitPool()
        {
            for(int i = 0; i < 20; i++)
            {
                Items_Pool.Enqueue(Create());
            }
        }

        public FUIGatot_Scroll_ItemComponent GetItem()
        {
            if (Items_Pool.Count > 0)
            { 
                return Items_Pool.Dequeue();
            }
            // When the queue is empty, a new item is created, so the number of items can go past
            // the initial 20.
            return Create();
        }

        FUIGatot_Scroll_ItemComponent Create()
        {
            var Item = UIPackage.CreateObject("Slots_Gatot@GatotGame", "Gatot_Scroll_Item");
            Column_component.GComponent.AddChild(Item);
            // New items start hidden, so an item sits in the column without being seen until it is
            // used.
            Item.visible = false;
            return FUIGatot_Scroll_ItemComponent.GetFromPool(Item, Column_component, Column_component.PoolComponent);
        }

        public void Recycle(FUIGatot_Scroll_ItemComponent obj)
        {
            // Null is ignored, so the queue never holds a null entry.
            if (obj != null)
            {
                Items_Pool.Enqueue(obj);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Clearing the queue drops only the queue's references; the item objects stay children
            // of the column's GComponent.
            Items_Pool.Clear();
        }
    }
}
