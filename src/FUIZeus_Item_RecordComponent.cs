/*
 * Animates one win-record row in a short vertical list. Play fills the row's texts and drops it in
 * from y -34 to its slot. RePosition snaps it to a new slot, and Recycle slides it down out of
 * view before disposing it. A slot's y is 136 - index * 34, so index 0 sits at 136 and index 4 at
 * 0.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    public class FUIZeus_Item_RecordComponent : ItemPoolComponent<FUIZeus_Item_RecordComponent>
    {
        FUIZeus_Item_Record item;
        int Index;
        public void Awake()
        {
            item = GetParent<FUIZeus_Item_Record>();
        }

        /// <summary>
        /// Wraps the pooled FairyGUI object in its view class and sets its parent, then takes this
        /// component for it from the pool.
        /// </summary>
        public static FUIZeus_Item_RecordComponent GetFromPool(GObject obj, Component parent)
        {
            FUIZeus_Item_Record temp = FUIZeus_Item_Record.GetFromPool(obj);
            temp.Parent = parent;
            return GetFromPool(temp);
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
            item.self.y = 136 - Index * 34;
        }

        /// <summary>
        /// Chains three linear tweens, each followed by a wait that matches its duration. The row
        /// falls to endY in 0.23 s, rises 5 over 0.16 s, then settles back in 0.06 s; for index 1
        /// that is -34 → 102 → 97 → 102.
        /// </summary>
        private async ETVoid PlayMove()
        {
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
            // Slides the row 136 further down over 0.2 s, then disposes it once the 200 ms wait
            // ends.
            GTween.To(endY, endY + 136, 0.2f).SetTarget(item.self, TweenPropType.Y).SetEase(EaseType.Linear);
            await SlotsHelper.WaitUntilCancel(200);
            Dispose();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();

            item.self.Dispose();
            item.Dispose();
        }
    }
}
