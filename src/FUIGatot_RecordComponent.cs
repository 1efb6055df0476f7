/*
 * Keeps a short stack of record rows. Play first trims the oldest rows so that old plus new rows
 * stay at five where possible, and repacks the survivors from slot 0. It then adds the new rows
 * one every 100 ms, each taking the next slot after the current list. MoveDown sends every row out
 * with its recycle animation.
 */
using ETModel;
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_RecordComponentAwakeSystem : AwakeSystem<FUIGatot_RecordComponent, FUIGatot_Record>
    {
        public override void Awake(FUIGatot_RecordComponent self, FUIGatot_Record a)
        {
            self.Awake(a);
        }
    }

    public class FUIGatot_RecordComponent : Component
    {
        private FUIGatot_Record Main;

        public List<FUIGatot_Item_RecordComponent> Items;
        
        public void Awake(FUIGatot_Record record)
        {
            Main = record;
            Items = new List<FUIGatot_Item_RecordComponent>();
        }

        public void Play(List<Slots_Record_Info> Infos)
        {
            ResetPosition(Infos.Count);
            BeginPlay(Infos).Coroutine();
        }

        private async ETVoid BeginPlay(List<Slots_Record_Info> Infos)
        {
            for (int i = 0; i < Infos.Count; i++)
            {
                GObject obj = UIPackage.CreateObject("Slots_Gatot@GatotGame", "Gatot_Item_Record");
                FUIGatot_Item_RecordComponent item = FUIGatot_Item_RecordComponent.GetFromPool(obj, this);
                Main.main.self.AddChild(obj);
                // The slot is the list size before Add, so new rows stack after the survivors.
                item.Play(Infos[i], Items.Count);
                Items.Add(item);
                await SlotsHelper.WaitUntilCancel(100);
            }
        }

        private void ResetPosition(int infos_count)
        {
            // Example: 3 rows held and 4 incoming removes 2. The remaining row moves to slot 0 and
            // the new ones take slots 1 to 4. With more than 5 incoming, all old rows go and the
            // total still exceeds five.
            int remove_count = Items.Count + infos_count - 5;
            if (remove_count > 0)
            {
                for (int i = 0; i < remove_count && Items.Count > 0; i++)
                {
                    Items[0].Dispose();
                    Items.RemoveAt(0);
                }

                for (int i = 0; i < Items.Count; i++)
                {
                    Items[i].RePosition(i);
                }
            }
        }

        public void MoveDown()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Recycle().Coroutine();
            }
            // The list empties at once, while the rows finish sliding and dispose themselves.
            Items.RemoveRange(0,Items.Count);
            Items.Clear();
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            // Rows leave the list here without being disposed.
            Items.Clear();
        }
    }
}
