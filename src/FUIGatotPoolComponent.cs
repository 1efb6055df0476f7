/*
 * Pools hidden FairyGUI card and rate-item components under one full-screen "GatotPool" view, so
 * slot screens can reuse them instead of building new ones each time. Awake builds the view and
 * registers it with the FUIComponent. Main must exist before InitPool or any Get call, because
 * every created item is added as a child of Main.self. GetCardItem and GetRateItem take an item
 * from a queue, or create a new one when the queue is empty. Recycle hides an item, puts it back
 * under the pool view and queues it again. Dispose removes the view and empties the queues.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// The ObjectSystem attribute lets the framework find this system, so it calls Awake when the
    /// component is added.
    /// </summary>
    [ObjectSystem]
    public class FUIGatotPoolComponentAwakeSystem : AwakeSystem<FUIGatotPoolComponent>
    {
        public override void Awake(FUIGatotPoolComponent self)
        {
            self.Awake();
        }
    }

    public class FUIGatotPoolComponent : Component
    {
        public FUIGatotPool Main;
        /// <summary>
        /// Holds one queue of hidden card items for each create-type index; each queue is created
        /// the first time its index is used.
        /// </summary>
        public Dictionary<int, Queue<GComponent>> CardItem_Dic = new Dictionary<int, Queue<GComponent>>();
        private Queue<GComponent> ItemRate_Pool = new Queue<GComponent>();
        
        public void Awake()
        {
            CreateView();
        }

        private void CreateView()
        {
            var fui = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIGatotPool.CreateInstance();
            Main.Name = "GatotPool";
            Main.MakeFullScreenAndCenter();
            fui.Add(Main, true);
        }

        public void InitPool()
        {
            // Pre-fills 8 items for each index from 1 to 9 and 5 items for each index from 10 to
            // 14. Each pass also adds one rate item, so 13 rate items in all.
            for (int i = 0; i < 8; i++)
                InitCreate();
            for (int i = 0; i < 5; i++)
                InitCreate_2(); //10-14
        }

        private void InitCreate()
        {
            for (int i = 1; i < 10; i++)
            {
                if (!CardItem_Dic.TryGetValue(i, out Queue<GComponent> queue))
                {
                    queue = new Queue<GComponent>();
                    CardItem_Dic[i] = queue;
                }

                queue.Enqueue(Create(i));
            }

            var obj = CreateRateItem();
            ItemRate_Pool.Enqueue(obj);
        }

        private void InitCreate_2() //10-14
        {
            for (int i = 10; i < 15; i++)
            {
                if (!CardItem_Dic.TryGetValue(i, out Queue<GComponent> queue))
                {
                    queue = new Queue<GComponent>();
                    CardItem_Dic[i] = queue;
                }

                queue.Enqueue(Create(i));
            }

            var obj = CreateRateItem();
            ItemRate_Pool.Enqueue(obj);
        }

        public GComponent GetRateItem()
        {
            if (ItemRate_Pool.Count > 0)
                return ItemRate_Pool.Dequeue();
            return CreateRateItem();
        }

        public GComponent GetCardItem(int index)
        {
            GComponent result = null;
            // An index seen for the first time gets an empty queue here, so a later Recycle with
            // that index finds its queue.
            if (!CardItem_Dic.TryGetValue(index, out Queue<GComponent> queue))
            {
                queue = new Queue<GComponent>();
                CardItem_Dic[index] = queue;
            }

            if (queue.Count > 0)
                result = queue.Dequeue();
            else
                result = Create(index);
            return result;
        }

        private GComponent CreateRateItem()
        {
            var obj = UIPackage.CreateObject("Slots_Gatot@GatotGame", "Item_Gatot_FlyRate");
            obj.visible = false;
            Main.self.AddChild(obj);
            return obj as GComponent;
        }

        private GComponent Create(int index)
        {
            // The index is cast to E_Gatot_CreateType, and the enum's name becomes the last
            // segment of the package URL. An int that the enum does not define turns into its
            // digits instead.
            var obj = UIPackage.CreateObjectFromURL("ui://Slots_Gatot@GatotGame/" + (E_Gatot_CreateType)index);
            obj.visible = false;
            Main.self.AddChild(obj);
            return obj as GComponent;
        }

        public void Recycle(GComponent component, int index)
        {
            if (component != null)
            {
                component.visible = false;
                // AddChild moves the item back under the pool view, taking it out of whatever
                // parent used it.
                Main.self.AddChild(component);
                // The index must already have a queue, made by InitPool or GetCardItem, because
                // the dictionary indexer throws KeyNotFoundException for a missing key.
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
            var fui = Game.Scene.GetComponent<FUIComponent>();
            fui.Remove(Main.Name);
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;

            base.Dispose();
            RemoveView();
            // Clearing only drops the queue references; the pooled objects were children of Main,
            // which RemoveView has just removed.
            CardItem_Dic.Clear();
            ItemRate_Pool.Clear();
        }
    }
}
