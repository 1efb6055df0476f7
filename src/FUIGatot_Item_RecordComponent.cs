/*
 * A pooled record row that slides into a vertical list and out again. Play fills in the count,
 * card type and abbreviated gold, then animates the row from y = -34 down to its slot. Slot i lies
 * at y = 136 - 34 * i. RePosition snaps an existing row to a new slot, and Recycle slides the row
 * out and disposes it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_Item_RecordComponentAwakeSystem:AwakeSystem<FUIGatot_Item_RecordComponent>
    {
        public override void Awake(FUIGatot_Item_RecordComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIGatot_Item_RecordComponent : ItemPoolComponent<FUIGatot_Item_RecordComponent>
    {
        private FUIGatot_Item_Record item;

        private int Index;

        public void Awake()
        {
            item = GetParent<FUIGatot_Item_Record>();
        }

        /// <summary>
        /// Takes a view from the pool for the given object, parents it, then takes the matching
        /// component from the pool.
        /// </summary>
        public static FUIGatot_Item_RecordComponent GetFromPool(GObject obj, Component parent)
        {
            FUIGatot_Item_Record item = FUIGatot_Item_Record.GetFromPool(obj);
            item.Parent = parent;
            return GetFromPool(item);
        }

        public void Play(Slots_Record_Info Info, int index)
        {
            item.self.y = -34;
            Index = index;
            item.Count.text = Info.Count.ToString();
            item.CardType.selectedIndex = Info.CardType;
            item.Gold.text = GoldHelper.ToAbbreviationNumber(Info.WinGold, true);
            PlayMove().Coroutine();
        }

        public void RePosition(int index)
        {
            Index = index;
            // Index 0 sits at 136 and index 4 at 0.
            item.self.y = 136 - Index * 34;
        }

        private async ETVoid PlayMove()
        {
            // The row falls for 230 ms, lifts 5 units for 160 ms, then settles back in 60 ms. For
            // example, index 1 goes from -34 to 102, to 97, then back to 102.
            float endY = 136 - Index * 34;
            GTween.To(-34, endY, 0.23f).SetTarget(item.self, TweenPropType.Y).SetEase(EaseType.Linear);
            await SlotsHelper.WaitUntilCancel(230);
            GTween.To(endY, endY - 5, 0.16f).SetTarget(item.self, TweenPropType.Y).SetEase(EaseType.Linear);
            await SlotsHelper.WaitUntilCancel(160);
            GTween.To(endY - 5, endY, 0.06f).SetTarget(item.self, TweenPropType.Y).SetEase(EaseType.Linear);
        }

        public async ETVoid Recycle()
        {
            float endY = 136 - Index * 34;
            // Slides 136 units down in 200 ms before disposing.
            GTween.To(endY, endY + 136, 0.2f).SetTarget(item.self, TweenPropType.Y).SetEase(EaseType.Linear);
            await SlotsHelper.WaitUntilCancel(200);
            Dispose();
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            // Disposes both the FairyGUI object and its wrapper.
            item.self.Dispose();
            item.Dispose();
        }
    }
}
