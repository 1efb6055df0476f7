/*
 * Shows recent records as a column of items in the Zeus record view. Play first disposes the
 * oldest items by however much the existing plus incoming count exceeds five. It then adds the new
 * records one at a time, with a wait between them, and places each item by its list index.
 * MoveDown recycles every item and empties the list.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class Zeus_RecordComponentAwakeSystem : AwakeSystem<Zeus_RecordComponent, FUIZeus_Record>
    {
        public override void Awake(Zeus_RecordComponent self, FUIZeus_Record a)
        {
            self.Awake(a);
        }
    }
    public class Zeus_RecordComponent : Component
    {
        FUIZeus_Record Main;
        /// <summary>
        /// Items are kept oldest first, and each item's list index is its display position.
        /// </summary>
        public List<FUIZeus_Item_RecordComponent> Items;
        public void Awake(FUIZeus_Record record)
        {
            Main = record;
            Items = new List<FUIZeus_Item_RecordComponent>();
        }

        public void Play(List<Slots_Record_Info> Infos)
        {
            // Trimming happens at once, before the staggered adding starts. With 4 items shown and
            // 3 incoming, 4 + 3 - 5 = 2: the two oldest are disposed and the remaining two move to
            // positions 0 and 1.
            ResetPosition(Infos.Count);
            BeginPlay(Infos).Coroutine();
        }

        async ETVoid BeginPlay(List<Slots_Record_Info> Infos)
        {
            for (int i = 0; i < Infos.Count; i++)
            {
                GObject obj = UIPackage.CreateObject("Slots_Zeus@ZeusGame", "Zeus_Item_Record");
                FUIZeus_Item_RecordComponent item = FUIZeus_Item_RecordComponent.GetFromPool(obj,this);
                Main.main.self.AddChild(obj);
                // Items.Count is read before the Add, so the new item takes the next free
                // position.
                item.Play(Infos[i],Items.Count);
                Items.Add(item);
                // Waits between items so they appear one after another.
                await SlotsHelper.WaitUntilCancel(100);
            }
        }

        private void ResetPosition(int infos_count)
        {
            int DeleteCount = Items.Count + infos_count - 5;
            if (DeleteCount > 0)
            {
                for (int i = 0; i < DeleteCount; i++)
                {
                    this.Items[0].Dispose();
                    this.Items.RemoveAt(0);
                }
                //剩下的进行重新排序
                for (int i = 0; i < this.Items.Count; i++)
                {
                    this.Items[i].RePosition(i);
                }
            }
        }


        public void MoveDown()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                // The Recycle coroutines are started but not awaited, so the list is emptied
                // without waiting for them.
                this.Items[i].Recycle().Coroutine();
            }
            this.Items.RemoveRange(0, Items.Count);
            this.Items.Clear();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            this.Items.Clear();
        }
    }
}
