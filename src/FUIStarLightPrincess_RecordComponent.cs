/*
 * Keeps a short on-screen list of win records, at most five rows. Play first drops the oldest rows
 * that would push the count past five and moves the rest to their new slots. It then adds one
 * pooled row per record every 100 ms, each row taking the next slot index. MoveDown slides every
 * row away and empties the list.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    [ETModel.ObjectSystem]

    public class FUIStarLightPrincess_RecordComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_RecordComponent, FUIStarLightPrincess_Record> {

        public override void Awake(FUIStarLightPrincess_RecordComponent self, FUIStarLightPrincess_Record a) {

            self.Awake(a);

        }

    }


    public class FUIStarLightPrincess_RecordComponent : Component
    {

        private FUIStarLightPrincess_Record Main;

        public List<FUIStarLightPrincess_Item_RecordComponent> Items;
        public void Awake(FUIStarLightPrincess_Record record) {
            Main = record;
            Items = new List<FUIStarLightPrincess_Item_RecordComponent>();
        }

        public void Play(List<Slots_Record_Info> Infos) {
            // Trimming happens before adding, so the new rows' slot indices start right after the
            // surviving rows.
            ResetPosition(Infos.Count);
            BeginPlay(Infos).Coroutine();
        }

        private async ETVoid BeginPlay(List<Slots_Record_Info> Infos) {
            for (int i = 0; i < Infos.Count; i++) {
                var view = FairyGUI.UIPackage.CreateObject("Slots_StarLightPrincess@StarLightPrincessGame", "StarLightPrincess_Item_Record");
                var cell_map = FUIStarLightPrincess_Item_RecordComponent.GetFromPool(view, this);
                Main.main.self.AddChild(view);

                // The slot index is the list size before the add, so rows fill the slots in order.
                cell_map.Play(Infos[i], this.Items.Count);
                this.Items.Add(cell_map);

                await SlotsHelper.WaitUntilCancel(100);
            }

        }

        private void ResetPosition(int infos_count) {
            // For example, 4 rows plus 3 new records gives 2 over: the two oldest rows are
            // disposed and the remaining two move to slots 0 and 1.
            int overCount = this.Items.Count + infos_count - 5;
            if (overCount > 0) {
                for (int i = 0; i < overCount; i++) {
                    this.Items[0].Dispose();
                    this.Items.RemoveAt(0);
                }
                for (int i = 0; i < this.Items.Count; i++) {
                    this.Items[i].RePosition(i);
                }
            }

        }

        public void MoveDown() {
            for (int i = 0; i < Items.Count; i++) {
                // Each row animates out on its own and disposes itself, while the list drops them
                // all at once.
                this.Items[i].Recycle().Coroutine();
            }
            this.Items.RemoveRange(0, this.Items.Count);
            this.Items.Clear();
        }

        public override void Dispose() {
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();

            this.Items.Clear();
        }
    }
}
