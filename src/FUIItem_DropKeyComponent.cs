/*
 * Drives one pooled key icon. Show places it and shows the goods image with the "+N" count hidden.
 * Hide hides the goods and reveals the count only when the add flag is set, then plays transition
 * t0 once. When the transition completes, Recycle hides the icon, reports Num to
 * ActivityInfoComponent if flagged, and queues the icon back on the drop-goods component.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_DropKeyComponentAwakeSystem : AwakeSystem<FUIItem_DropKeyComponent>
    {
        public override void Awake(FUIItem_DropKeyComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_DropKeyComponent : ItemPoolComponent<FUIItem_DropKeyComponent>
    {
        private FUIItem_DropKey item;
        private FUISlots_DropGoodsComponent Slots_DropGoodsComponent;
        private int Num;
        private bool isAdd;
        public FairyGUI.GComponent self
        {
            get { return item.self; }
        }
        public void Awake()
        {
            item = GetParent<FUIItem_DropKey>();
            // The drop-goods component is looked up on Game.Scene, not taken from the parent set
            // in GetFromPool.
            Slots_DropGoodsComponent = Game.Scene.GetComponent<FUISlots_DropGoodsComponent>();
        }

        /// <summary>
        /// Wraps the GObject, sets the given parent, and then takes a component from the pool for
        /// it.
        /// </summary>
        public static FUIItem_DropKeyComponent GetFromPool(FairyGUI.GObject gObject,Component parent)
        {
            var item = FUIItem_DropKey.GetFromPool(gObject);
            item.Parent = parent;
            return GetFromPool(item);
        }

        public void Show(int num,Vector2 pos,bool isAdd)
        {
            this.isAdd = isAdd;
            item.self.xy = pos;
            this.Num = num;
            // A num of 5 shows "+5".
            item.count.text = "+"+num;
            item.count.visible = false;
            item.goods.visible = true;
            item.Visible = true;
        }

        public void Hide()
        {
            item.goods.visible = false;
            if (isAdd)
            {
                item.count.visible = true;
            }
            // Plays once with no delay; recycling waits for the transition to finish.
            item.t0.Play(1, 0, () =>
            {
                Recycle();
            });
        }

        private void Recycle()
        {
            item.Visible = false;
            if (isAdd)
            {
                // Only the flagged icon reports, so each burst reports its count once.
                ActivityInfoComponent.Instance.DropKey(Num);
            }
            Slots_DropGoodsComponent.Recycle(this);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();

            item.self.Dispose();
        }
    }
}
