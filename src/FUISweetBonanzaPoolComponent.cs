/*
 * Keeps a hidden, full-screen holder view with pools of reusable Sweet Bonanza card items, keyed
 * by an integer type, and one pool of fly-rate items. InitPool fills the pools ahead of time.
 * GetCardItem and GetRateItem hand out a pooled item, or build a new one when its queue is empty.
 * The Recycle overloads hide an item, put it back under the holder and queue it again. Every item
 * is an invisible child of Main until a caller takes it, so Main must exist before any item is
 * created.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanzaPoolComponentAwakeSystem : AwakeSystem<FUISweetBonanzaPoolComponent>
    {
        public override void Awake(FUISweetBonanzaPoolComponent self)
        {
            self.Awake();
        }
    }
    public class FUISweetBonanzaPoolComponent : Component
    {
        public FUISweetBonanzaPool Main;
        /// <summary>
        /// One queue per card type key. InitPool creates keys 1 to 13, and GetCardItem adds any
        /// other key the first time it is asked for.
        /// </summary>
        public Dictionary<int, Queue<GComponent>> CardItem_Dic = new Dictionary<int, Queue<GComponent>>();
        /// <summary>
        /// Fed by each InitPool round and by the single-argument Recycle overload. Rate items are
        /// not split by type.
        /// </summary>
        private Queue<GComponent> ItemRate_Pool = new Queue<GComponent>();
        
        public void Awake()
        {
            CreateView();
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUISweetBonanzaPool.CreateInstance();
            Main.Name = ("SweetBonanzaPool");
            Main.MakeFullScreenAndCenter();
            fuiComponent.Add(Main, true);
        }
        
        /// <summary>
        /// Prebuilds 10 items of each card type 1–9 and 5 of each type 10–13. Each round also adds
        /// one rate item, giving 15 rate items in all. Must run after Awake, because every item is
        /// added under Main.
        /// </summary>
        public void InitPool()
        {
            for (int i = 0; i < 10; i++)
            {
                InitCreate();
            }
            for (int i = 0; i < 5; i++)
            {
                InitCreate_2();
            }
        }

        private void InitCreate()
        {
            for (int i = 1; i < 10; i++)
            {
                if (!CardItem_Dic.TryGetValue(i, out var queue))
                {
                    queue = new Queue<GComponent>();
                    CardItem_Dic[i] = queue;
                }
                queue.Enqueue(Create(i));
            }
            ItemRate_Pool.Enqueue(CreateRateItem());
        }

        private void InitCreate_2()
        {
            for (int i = 10; i < 14; i++)
            {
                if (!CardItem_Dic.TryGetValue(i, out var queue))
                {
                    queue = new Queue<GComponent>();
                    CardItem_Dic[i] = queue;
                }
                queue.Enqueue(Create(i));
            }
            ItemRate_Pool.Enqueue(CreateRateItem());
        }

        /// <summary>
        /// Returns a pooled rate item, or a fresh one when the pool is empty. Either way the item
        /// is still hidden and parented to Main, so the caller has to show it and place it.
        /// </summary>
        public GComponent GetRateItem()
        {
            if (ItemRate_Pool.Count > 0)
            {
                return ItemRate_Pool.Dequeue();
            }
            return CreateRateItem();
        }
        
        /// <summary>
        /// A key with no queue gets an empty one registered here, so a later Recycle(component,
        /// index) with the same key finds it. The returned item is still invisible.
        /// </summary>
        public GComponent GetCardItem(int index)
        {
            if (!CardItem_Dic.TryGetValue(index, out var queue))
            {
                queue = new Queue<GComponent>();
                CardItem_Dic[index] = queue;
            }
            
            GComponent gComponent = null;
            if (queue.Count > 0)
            {
                gComponent = queue.Dequeue();
            }
            else
            {
                gComponent = Create(index);
            }
            return gComponent;
        }
        
        private GComponent CreateRateItem()
        {
            GObject item = UIPackage.CreateObject("Slots_SweetBonanza@SweetBonanzaGame", "Item_SweetBonanza_FlyRate");
            item.visible = false;
            Main.self.AddChild(item);
            return item as GComponent;
        }
        
        private GComponent Create(int index)
        {
            // Concatenating the enum value gives its member name when index is a defined
            // E_SweetBonanza_CreateType value, or the bare number otherwise. That text completes
            // the package URL for the item.
            GObject item = UIPackage.CreateObjectFromURL("ui://Slots_SweetBonanza@SweetBonanzaGame/" + (E_SweetBonanza_CreateType)index);
            item.visible = false;
            Main.self.AddChild(item);
            return item as GComponent;
        }

        /// <summary>
        /// 回收卡牌
        /// </summary>
        /// <param name="component"></param>
        public void Recycle(GComponent component, int index)
        {
            if (component != null)
            {
                component.visible = false;
                Main.self.AddChild(component);
                // The dictionary is indexed directly, so index must already have a queue from
                // InitPool or an earlier GetCardItem, or the lookup throws KeyNotFoundException.
                // AddChild above moves the item back under the holder from wherever the caller
                // placed it.
                CardItem_Dic[index].Enqueue(component);
            }
        }

        /// <summary>
        /// 回收图片
        /// </summary>
        /// <param name="obj"></param>
        public void Recycle(GComponent obj)
        {
            if (obj != null)
            {
                obj.visible = false;
                Main.self.AddChild(obj);
                ItemRate_Pool.Enqueue(obj);
            }
        }
        
        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("SweetBonanzaPool");
        }
        
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // base.Dispose runs first. RemoveView then removes the holder view by its name, and
            // clearing the queues drops the pool's references to items that were its children.
            base.Dispose();
            RemoveView();
            CardItem_Dic.Clear();
            ItemRate_Pool.Clear();
        }
    }
}
