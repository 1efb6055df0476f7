/*
 * Pre-builds and hands out hidden FairyGUI objects for reel symbols and multiplier labels so they
 * can be reused rather than recreated. Awake creates a full-screen container view. Every pooled
 * object is created, or recycled, as a hidden child of that container. Symbol objects sit in one
 * queue per integer symbol key, and rate objects share a single queue. InitPool must run after
 * Awake because creation needs the container. The Get methods create a new object when a queue is
 * empty, and Recycle hides an object and returns it to its queue.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincessPoolComponentAwakeSystem : AwakeSystem<FUIStarLightPrincessPoolComponent>
    {
        public override void Awake(FUIStarLightPrincessPoolComponent self)
        {
            self.Awake();
        }
    }
    public class FUIStarLightPrincessPoolComponent : Component
    {
        public FUIStarLightPrincessPool Main;
        /// <summary>
        /// Single queue of hidden multiplier-label objects, filled by the init rounds and by
        /// Recycle(GComponent).
        /// </summary>
        private Queue<GComponent> ItemRate_Pool = new Queue<GComponent>();
        /// <summary>
        /// Per-key queues of hidden symbol objects; keys 1 to 14 are filled by InitPool, and any
        /// other key gets a queue on its first request.
        /// </summary>
        public Dictionary<int, Queue<GComponent>> CardItem_Dic = new Dictionary<int, Queue<GComponent>>();
        public void Awake()
        {
            CreateView();
        }
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIStarLightPrincessPool.CreateInstance();
            Main.Name = "StarLightPrincessPool";
            Main.MakeFullScreenAndCenter();

            fuiComponent.Add(Main, true);
        }
        /// <summary>
        /// Eight rounds for keys 1–9 and five rounds for keys 10–14 leave 8 objects per key 1–9, 5
        /// per key 10–14, and 13 rate objects in total.
        /// </summary>
        public void InitPool()
        {
            for (int i = 0; i < 8; ++i)
            {
                InitCreate();
            }

            for (int i = 0; i < 5; ++i)
            {
                InitCreate_2();
            }
        }

        private void InitCreate()
        {
            for (int i = 1; i < 10; i++)
            {
                if (!CardItem_Dic.TryGetValue(i, out Queue<GComponent> itemPay))
                {
                    itemPay = new Queue<GComponent>();
                    CardItem_Dic[i] = itemPay;
                }
                itemPay.Enqueue(Create(i));
            }

            ItemRate_Pool.Enqueue(CreateRateItem());
        }

        private void InitCreate_2()
        {
            for (int i = 10; i < 15; i++)
            {
                if (!CardItem_Dic.TryGetValue(i, out Queue<GComponent> itemPay))
                {
                    itemPay = new Queue<GComponent>();
                    CardItem_Dic[i] = itemPay;
                }
                itemPay.Enqueue(Create(i));
            }

            ItemRate_Pool.Enqueue(CreateRateItem());
        }

        public GComponent GetRateItem()
        {
            if (ItemRate_Pool.Count > 0)
            {
                return ItemRate_Pool.Dequeue();
            }
            return CreateRateItem();
        }

        /// <summary>
        /// An unknown key has an empty queue registered first, so the miss falls through to Create,
        /// and later recycling under that key has a queue to use.
        /// </summary>
        public GComponent GetCardItem(int index)
        {
            GComponent component=null;
            if (!CardItem_Dic.TryGetValue(index, out Queue<GComponent> items))
            {
                items = new Queue<GComponent>();
                CardItem_Dic[index] = items;
            }
            if (items.Count > 0)
            {
                component = items.Dequeue();
            }
            else 
            {
                component = Create(index);
            }
            return component;
        }
        private GComponent CreateRateItem()
        {
            GObject gObject = UIPackage.CreateObject("Slots_StarLightPrincess@StarLightPrincessGame", "Item_StarLightPrincess_FlyRate");
            gObject.visible = false;
            Main.self.AddChild(gObject);
            return gObject as GComponent;
        }
        private GComponent Create(int index)
        {
            // Concatenating the enum cast appends its member name to the package URL, so key 3
            // loads the component named after the E_StarLightPrincess_CreateType member whose
            // value is 3.
            GObject gObject = UIPackage.CreateObjectFromURL("ui://Slots_StarLightPrincess@StarLightPrincessGame/" +(E_StarLightPrincess_CreateType)index);
            gObject.visible = false;
            Main.self.AddChild(gObject);
            return gObject as GComponent;
        }
        public void Recycle(GComponent component,int index) 
        {
            if (component != null) 
            {
                component.visible = false;
                // Re-adding to the container pulls the object back from wherever it was shown, so
                // pooled objects stay under the pool view.
                Main.self.AddChild(component);
                // The key must already have a queue, which holds for keys 1–14 after InitPool or
                // for any key requested earlier through GetCardItem.
                CardItem_Dic[index].Enqueue(component);
            }
        }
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
            Game.Scene.GetComponent<FUIComponent>().Remove("StarLightPrincessPool");
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            RemoveView();
            // Clearing only drops the queue references, after the container view has been removed.
            CardItem_Dic.Clear();
            ItemRate_Pool.Clear();
        }
    }
}
