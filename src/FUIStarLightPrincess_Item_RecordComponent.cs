/*
 * Pooled row of the win record list. GetFromPool wraps a FairyGUI object, attaches it under the
 * given parent and takes a component from the pool. Play fills in the count, card type and
 * abbreviated gold, then slides the row from y -34 into slot Index, where a slot's y is 136 -
 * Index * 34. Recycle slides the row down 136 and disposes it.
 */
using ETModel;
using System;

namespace ETHotfix
{
    [ETModel.ObjectSystem]

    public class FUIStarLightPrincess_Item_RecordComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_Item_RecordComponent> {

        public override void Awake(FUIStarLightPrincess_Item_RecordComponent self) {

            self.Awake();

        }

    }


    public class FUIStarLightPrincess_Item_RecordComponent : ItemPoolComponent<FUIStarLightPrincess_Item_RecordComponent>
    {
        private FUIStarLightPrincess_Item_Record item;
        /// <summary>
        /// Slot number 0 to 4 in the list; slot 0 sits at y 136 and slot 4 at y 0.
        /// </summary>
        private int Index;
        public void Awake() {

            item = this.GetParent<FUIStarLightPrincess_Item_Record>();

        }
        public static FUIStarLightPrincess_Item_RecordComponent GetFromPool(FairyGUI.GObject obj, Component parent) {
            var item = FUIStarLightPrincess_Item_Record.GetFromPool(obj);
            item.Parent = parent;
            return ItemPoolComponent<FUIStarLightPrincess_Item_RecordComponent>.GetFromPool(item);
        }

        public void Play(Slots_Record_Info Info, int index) {

            item.self.y = -34;
            Index = index;
            item.Count.text = Info.Count.ToString();
            // CardType is a controller, so Info.CardType selects its page index directly.
            item.CardType.selectedIndex = Info.CardType;
            item.Gold.text = GoldHelper.ToAbbreviationNumber(Info.WinGold, true);
            PlayMove().Coroutine();
        }
        public void RePosition(int index) {
            Index = index;
            item.self.y = 136 - Index * 34;
        }
        /// <summary>
        /// For Index 2, endY is 68. The row moves from -34 to 68 in 0.23 s, on to 63 in 0.16 s,
        /// then back to 68 in 0.06 s, and each wait matches its tween.
        /// </summary>
        private async ETVoid PlayMove() {
            float endY = 136 - Index * 34;
            FairyGUI.GTween.To(-34, endY, 0.23f).SetTarget(item.self, FairyGUI.TweenPropType.Y).SetEase(FairyGUI.EaseType.Linear);
            await SlotsHelper.WaitUntilCancel(230);
            FairyGUI.GTween.To(endY, endY - 5, 0.16f).SetTarget(item.self, FairyGUI.TweenPropType.Y).SetEase(FairyGUI.EaseType.Linear);
            await SlotsHelper.WaitUntilCancel(160);
            FairyGUI.GTween.To(endY - 5, endY, 0.06f).SetTarget(item.self, FairyGUI.TweenPropType.Y).SetEase(FairyGUI.EaseType.Linear);
        }
        public async ETVoid Recycle() {
            float endY = 136 - Index * 34;
            FairyGUI.GTween.To(endY, endY + 136, 0.2f).SetTarget(item.self, FairyGUI.TweenPropType.Y).SetEase(FairyGUI.EaseType.Linear);
            await SlotsHelper.WaitUntilCancel(200);
            Dispose();
        }

        public override void Dispose() {
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();
            // Disposes the FairyGUI object and its wrapper as well as this component.
            item.self.Dispose();
            item.Dispose();

        }
    }
}
