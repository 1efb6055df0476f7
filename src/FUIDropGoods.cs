/*
 * Plays a burst of flying key icons for each dropped good. For each item, seven icons are spawned
 * 40 ms apart, and each one tweens from StartPos to FinalPos over 0.7 s. After 700 ms each icon is
 * told to hide, and it comes back through Recycle into a reuse queue. Only the seventh icon of a
 * burst carries the add flag.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISlots_DropGoodsComponentAwakeSystem : AwakeSystem<FUISlots_DropGoodsComponent, FUISlots_DropGoods>
    {
        public override void Awake(FUISlots_DropGoodsComponent self, FUISlots_DropGoods dropGoods)
        {
            self.Awake(dropGoods);
        }
    }

    public class FUISlots_DropGoodsComponent: Component
    {
        /// <summary>
        /// Filled by Recycle and drained by GetKeyItem, so icons are reused before new ones are
        /// created.
        /// </summary>
        Queue<FUIItem_DropKeyComponent> cach_items_queue = new Queue<FUIItem_DropKeyComponent>();
        FUISlots_DropGoods Main;
        /// <summary>
        /// Read from the marker objects on every use, so moving the markers changes later flights.
        /// </summary>
        private Vector2 StartPos { get { return Main.StartPos.xy; } }
        private Vector2 FinalPos { get { return Main.FinalPos.xy; } }
        public void Awake(FUISlots_DropGoods dropGoods)
        {
            Main = dropGoods;
        }

        public Vector2 GetGoldScreenPos()
        {
            var pos = Main.GoldFlyPos.LocalToGlobal(Vector2.zero);
            return pos;
        }

        public void PlayDrop(IList<M_Good_Item> items) 
        {
            for (int i = 0; i < items.Count; i++)
            {
                // Each burst runs on its own without being awaited, so bursts for several items
                // overlap.
                CreateItem(items[i].Num).Coroutine();
            }
        }

        private void Fly(FairyGUI.GComponent component)
        {
           // The 0.7 s flight matches the 700 ms wait in DelayHide, and it ignores the engine time
           // scale.
           FairyGUI.GTween.To(StartPos, FinalPos, 0.7f).SetTarget(component, FairyGUI.TweenPropType.XY).SetEase(FairyGUI.EaseType.Linear).SetIgnoreEngineTimeScale(true);
        }

        private FUIItem_DropKeyComponent GetKeyItem()
        {
            if (cach_items_queue.Count > 0)
            {
                return cach_items_queue.Dequeue();
            }
            // A new icon is created and parented under the view only when the queue is empty.
            var item = FairyGUI.UIPackage.CreateObject("slots@Slots", "Item_DropKey");
            Main.self.AddChild(item);
            return FUIItem_DropKeyComponent.GetFromPool(item, this);
        }

        private async ETVoid CreateItem(int Num)
        {
            int index = 0;
            while (index < 7)
            {
                var item = GetKeyItem();
                // Only index 6, the last of the seven, passes true.
                item.Show(Num, StartPos, index==6);
                DelayHide(item).Coroutine();
                await ETModel.TimerComponent.Instance.WaitAsync(40);
                index++;
            }
        }

        private async ETVoid DelayHide(FUIItem_DropKeyComponent item)
        {
            Fly(item.self);
            await ETModel.TimerComponent.Instance.WaitAsync(700);
            item.Hide();
        }

        public void Recycle(FUIItem_DropKeyComponent item)
        {
            if (item == null) return;
            cach_items_queue.Enqueue(item);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // Clears the icon pool and then disposes the icons still waiting in the queue.
            ItemPoolComponent<FUIItem_DropKeyComponent>.DisposePool();
            base.Dispose();

            foreach (var item in cach_items_queue)
            {
                item.Dispose();
            }

        }
    }

}
