/*
 * Keeps a hidden, full-screen FairyGUI container that parks reusable mahjong UI objects. Reel
 * scroll items sit in one queue, and static card and card spine components sit in per-index queues
 * keyed by card type 1 to 18. Awake builds and registers the container, then InitPool pre-creates
 * 50 scroll items and five of each card and spine. The Get methods pop from a queue, or build a
 * new object when that queue is empty. Recycling a card or spine hides it, parents it back under
 * the container and queues it by index; Dispose removes the container by name and drops every
 * queue.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    public class FUIMahjongPoolComponent : Component
    {
        /// <summary>
        /// Root view that owns every pooled object while it is idle; InitPool and every Create
        /// method add children to it, so Awake must run before them.
        /// </summary>
        private FUIMahjongPool Main;

        /// <summary>
        /// Spine card objects per card-type index, filled by InitCreateSpine and RecycleSpine.
        /// </summary>
        private Dictionary<int, Queue<GComponent>> WinItem_Dic = new Dictionary<int, Queue<GComponent>>();
        /// <summary>
        /// Static card objects per card-type index, filled by InitCreateCardItem and Recycle.
        /// </summary>
        private Dictionary<int, Queue<GComponent>> CardItem_Dic = new Dictionary<int, Queue<GComponent>>();
        private Queue<FUIItem_Mahjong_Reel_ScrollComponent> Item_Queue = new Queue<FUIItem_Mahjong_Reel_ScrollComponent>();

        public void Awake()
        {
            CreateView();
        }

        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            Main = FUIMahjongPool.CreateInstance();
            Main.Name = "MahjongPool";
            Main.MakeFullScreenAndCenter();

            fuiComponent.Add(Main, true);
        }

        /// <summary>
        /// 初始化创建池子内容
        /// </summary>
        public void InitPool()
        {
            InitCreateItem();

            // Each pass adds one object for every index from 1 to 18, so five passes leave five
            // per index: 90 spines and 90 cards in all.
            for (int i = 0; i < 5; i++)
            {
                InitCreateSpine();
            }

            for (int i = 0; i < 5; i++)
            {
                InitCreateCardItem();
            }
        }

        private void InitCreateItem()
        {
            for (int i = 0; i < 50; i++)
            {
                Item_Queue.Enqueue(CreateItem());
            }
        }

        private void InitCreateCardItem()
        {
            // The loop stops at 18. Each index is cast to E_Mahjong_CardType in CreateCardItem,
            // and the enum's name forms the resource URL.
            for (int i = 1; i < 19; i++)
            {
                if (!CardItem_Dic.TryGetValue(i, out Queue<GComponent> queue))
                {
                    queue = new Queue<GComponent>();
                    CardItem_Dic[i] = queue;
                }
                queue.Enqueue(CreateCardItem(i));
            }
        }

        private void InitCreateSpine()
        {
            for (int i = 1; i < 19; i++)
            {
                if (!WinItem_Dic.TryGetValue(i, out Queue<GComponent> queue))
                {
                    queue = new Queue<GComponent>();
                    WinItem_Dic[i] = queue;
                }
                queue.Enqueue(CreateSpine(i));
            }
        }

        private FUIItem_Mahjong_Reel_ScrollComponent CreateItem()
        {
            var item = UIPackage.CreateObject("Slots_Mahjong@MahjongGame", "Item_Mahjong_Reel_Scroll");
            // Pooled objects start hidden under the pool container until a caller takes them.
            item.visible = false;
            Main.self.AddChild(item);
            return FUIItem_Mahjong_Reel_ScrollComponent.GetFromPool(item, this);
        }

        private GComponent CreateCardItem(int index)
        {
            var item = UIPackage.CreateObjectFromURL("ui://Slots_Mahjong@MahjongGame/" + ((E_Mahjong_CardType)index).ToString()).asCom;
            item.visible = false;
            Main.self.AddChild(item);
            return item;
        }

        private GComponent CreateSpine(int index)
        {
            var item = UIPackage.CreateObjectFromURL("ui://Slots_Mahjong@MahjongGame/" + ((E_Mahjong_CardType)index).ToString() + "_Spine").asCom;
            item.visible = false;
            Main.self.AddChild(item);
            return item;
        }


        public FUIItem_Mahjong_Reel_ScrollComponent GetItem()
        {
            // An empty queue does not fail: a fresh item is built, so the pool grows on demand.
            if (Item_Queue.Count > 0)
            {
                return Item_Queue.Dequeue();
            }
            return CreateItem();
        }

        public GComponent GetCardItem(int index)
        {
            // An unknown index gets an empty queue here, so that a later Recycle with the same
            // index has a queue to fill.
            if (!CardItem_Dic.TryGetValue(index, out Queue<GComponent> queue))
            {
                queue = new Queue<GComponent>();
                CardItem_Dic[index] = queue;
            }

            if (queue.Count > 0)
            {
                return queue.Dequeue();
            }
            return CreateCardItem(index);
        }

        public GComponent GetWinItem(int index)
        {
            if (!WinItem_Dic.TryGetValue(index, out Queue<GComponent> queue))
            {
                queue = new Queue<GComponent>();
                WinItem_Dic[index] = queue;
            }

            if (queue.Count > 0)
            {
                return queue.Dequeue();
            }
            return CreateSpine(index);
        }

        /// <summary>
        /// Only enqueues the item; unlike card and spine recycling, it neither hides it nor moves
        /// it back under the container. Null is ignored.
        /// </summary>
        public void Recycle(FUIItem_Mahjong_Reel_ScrollComponent obj)
        {
            if (obj != null)
            {
                Item_Queue.Enqueue(obj);
            }
        }

        //回收图纸
        public void Recycle(GComponent component, int index)
        {
            if (component != null)
            {
                // Hiding the card and reparenting it under the container detaches it from whatever
                // view used it. The index must already have a queue from InitPool or a Get call,
                // or the dictionary lookup throws.
                component.visible = false;
                Main.self.AddChild(component);
                CardItem_Dic[index].Enqueue(component);
            }
        } 
        
        //回收spine
        public void RecycleSpine(GComponent component, int index)
        {
            if (component != null)
            {
                component.visible = false;
                Main.self.AddChild(component);
                WinItem_Dic[index].Enqueue(component);
            }
        }

        private void RemoveView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiComponent.Remove("MahjongPool");
        }

        public override void Dispose()
        {
            // Repeated Dispose calls return here, so the view is removed only once.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Removes the view by the name set in CreateView. The Clear calls below only drop the
            // queued references.
            RemoveView();

            CardItem_Dic.Clear();
            WinItem_Dic.Clear();
            Item_Queue.Clear();
        }
    }
}
