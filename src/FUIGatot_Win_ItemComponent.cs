/*
 * Pooled cell on the win layer that can flash a winning frame, play a burst effect, or pop up a
 * gold amount. Each effect makes the item visible, and the frame and burst sequences hide it again
 * when their timed waits run out.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_Win_ItemComponentAwakeSystem : AwakeSystem<FUIGatot_Win_ItemComponent>
    {
        public override void Awake(FUIGatot_Win_ItemComponent self)
        {
            self.Awake();
        }
    }

    public class FUIGatot_Win_ItemComponent : ItemPoolComponent<FUIGatot_Win_ItemComponent>
    {
        private FUIGatot_Win_Item Item;

        public void Awake()
        {
            Item = GetParent<FUIGatot_Win_Item>();

            // With ignoreEngineTimeScale false both transitions follow Time.timeScale.
            Item.PlayWin_Kuang.ignoreEngineTimeScale = false;
            Item.PlayWin_Gold.ignoreEngineTimeScale = false;
            Item.Visible = false;
        }

        public static FUIGatot_Win_ItemComponent GetFromPool(GObject obj, Component parent)
        {
            FUIGatot_Win_Item win_item = FUIGatot_Win_Item.GetFromPool(obj);
            win_item.Parent = parent;

            return ItemPoolComponent<FUIGatot_Win_ItemComponent>.GetFromPool(win_item);
        }

        public void PlayWinKuang()
        {
            Item.Visible = true;
            PlayKuang().Coroutine();
        }

        public void PlayWinBoom()
        {
            Item.Visible = true;
            PlayBoom().Coroutine();
        }

        /// <summary>
        /// Frame timeline: hidden at scale 0, shown after 30 ms with the looping frame spine,
        /// reversed after 1.4 s, and hidden again 0.2 s later.
        /// </summary>
        private async ETVoid PlayKuang()
        {
            Item.Kuang.self.alpha = 0;
            Item.Kuang.SetScale(0, 0);

            await SlotsHelper.WaitUntilCancel(30);

            Item.Kuang.SetScale(1, 1);
            Item.PlayWin_Kuang.Play();
            Item.Kuang.Kuang.spineAnimation.AnimationState.SetAnimation(0, "gool_winframe", true);


            await SlotsHelper.WaitUntilCancel(1400);

            Item.PlayWin_Kuang.PlayReverse();


            await SlotsHelper.WaitUntilCancel(200);
            Item.Kuang.self.alpha = 0;
            Item.Kuang.SetScale(0, 0);
            Item.Visible = false;
        }

        /// <summary>
        /// Waits 1.8 s, plays the burst once on a freshly initialised skeleton, and hides both
        /// burst and item 0.6 s later.
        /// </summary>
        private async ETVoid PlayBoom()
        {
            await SlotsHelper.WaitUntilCancel(1800);
            Item.Boom.visible = true;
            Item.Boom.spineAnimation.Initialize(true);
            Item.Boom.spineAnimation.AnimationState.SetAnimation(0, "gool_cascading_effect", false);

            await SlotsHelper.WaitUntilCancel(600);
            Item.Boom.visible = false;

            Item.Visible = false;
        }

        /// <summary>
        /// The amount is abbreviated by GoldHelper before the pop-up transition plays; unlike the
        /// other effects this one leaves visibility unchanged.
        /// </summary>
        public void PlayWinGold(long gold)
        {
            Item.Gold.text = GoldHelper.ToAbbreviationNumber(gold, true);
            Item.PlayWin_Gold.Play();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
