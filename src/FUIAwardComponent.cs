/*
 * Reward popup. Show(objs) takes an M_Rewards, plays a language-dependent Spine intro before
 * revealing the reward widgets, and blocks clicks for 1500 ms. A lone gold reward gets a large
 * number view; any other mix fills a virtual list whose renderer maps rows to the positive
 * entries. A click on the background block after the delay applies the rewards to the user info
 * and hides the window, with gold routed through the award effect view.
 */
using System;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIAwardComponentAwakeSystem : AwakeSystem<FUIAwardComponent>
    {
        public override void Awake(FUIAwardComponent self)
        {
            self.Awake();
        }
    }
    public class FUIAwardComponent : WindowComponent
    {
        private FUIAward fuiAward;
        private M_Rewards rewardsInfo;
        private bool IsCanClick;

        public void Awake()
        {
            this.CreateView();
            // The virtual list reuses a small set of row objects, so ItemRenderer must be able to
            // redraw any row from its index alone.
            fuiAward.awardList.SetVirtual();
            fuiAward.block.onClick.Add(OnClickBlock);
        }

        private void CreateView()
        {
            FUIComponent FUIComponent = Game.Scene.GetComponent<FUIComponent>();

            this.fuiAward = FUIAward.CreateInstance();
            this.fuiAward.Name = "Award";
            this.fuiAward.MakeFullScreenAndCenter();
            this.Window = this.fuiAward.AddComponent<FUIWindowComponent>();
            FUIComponent.Add(fuiAward, false);
        }

        public override void Show(object[] objs)
        {
            // Clicks are blocked and the reward widgets hidden until the two coroutines started
            // next reopen them.
            this.IsCanClick = false;
            this.rewardsInfo = objs[0] as M_Rewards;
            this.fuiAward.award.visible = false;
            this.fuiAward.awardList.visible = false;
            PlaySpine().Coroutine();
            DelayCanClose().Coroutine();
            // Only entries with a positive DiffValue are counted and rendered.
            int rewardCount = 0;
            for (int i = 0; i < this.rewardsInfo.Rewards.Count; i++)
            {
                if (this.rewardsInfo.Rewards[i].DiffValue > 0)
                {
                    rewardCount++;
                }
            }
            MusicSoundComponent.Instance.PlaySound("sound_Congratulations_get");
            // The gold-only layout needs exactly one positive entry and a gold first entry. For
            // example, [{EGold, 12000}] shows 12,000 in the big number view.
            if (rewardCount == 1 && this.rewardsInfo.Rewards[0].Type == EGoodType.EGold)
            {
                this.fuiAward.AwardType.selectedIndex = 0;
                this.fuiAward.goldNum.goldNum.text = GoldHelper.ToCommasNumber(this.rewardsInfo.Rewards[0].DiffValue);
            }
            else
            {
                this.fuiAward.AwardType.selectedIndex = 1;
                this.fuiAward.awardList.itemRenderer = this.ItemRenderer;
                // The row count is the number of positive entries, not Rewards.Count.
                this.fuiAward.awardList.numItems = rewardCount;
            }
            base.Show();
        }

        private void OnClickBlock()
        {
            if (this.IsCanClick)
            {
                this.RefreshInfo();
            }
        }

        private void RefreshInfo()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Every entry is applied here, including entries with a zero or negative DiffValue
            // that were not displayed.
            for (int i = 0; i < this.rewardsInfo.Rewards.Count; i++)
            {
                switch (this.rewardsInfo.Rewards[i].Type)
                {
                    case EGoodType.EGold:
                        // Gold is added as a difference after the effect animation, while level
                        // and VIP experience are set to FinalValue right away.
                        this.PlayAwardAndAddGold(this.rewardsInfo.Rewards[i].DiffValue).Coroutine();
                        break;
                    case EGoodType.ELvExp:
                        UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Lv, rewardsInfo.Rewards[i].FinalValue);
                        break;
                    case EGoodType.EVipExp:
                        UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Vip, rewardsInfo.Rewards[i].FinalValue);
                        break;
                }
            }
            // The gold coroutine keeps running after the window hides.
            base.Hide();
        }

        private async ETVoid PlayAwardAndAddGold(long diffGold)
        {
            Game.EventSystem.Run("ShowView_AwardEffect");
            // The 1350 ms wait lets the coin effect play before the balance changes.
            await ETModel.TimerComponent.Instance.WaitAsync(1350);
            UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Gold, diffGold);
        }
        /// <summary>
        /// Unlike Show(objs), this leaves the click gate, widget visibility and reward data as they
        /// were.
        /// </summary>
        public override void Show()
        {
            this.PlaySpine().Coroutine();
            base.Show();
        }
        private async ETVoid PlaySpine()
        {
            // Reinitialising the skeleton before each show restarts the animation state from
            // scratch.
            this.fuiAward.spine_ani.spineAnimation.Initialize(true);
            if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                Spine.TrackEntry track = this.fuiAward.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation7", false);
                // Duration is in seconds, so a 1.2 s intro waits 1200 ms before the widgets appear
                // and the looping animation starts.
                await TimerComponent.Instance.WaitAsync((long)(track.Animation.Duration * 1000));
                this.fuiAward.award.visible = true;
                this.fuiAward.awardList.visible = true;
                this.fuiAward.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation8", true);
            }
            else
            {
                Spine.TrackEntry track = this.fuiAward.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation5", false);
                await TimerComponent.Instance.WaitAsync((long)(track.Animation.Duration * 1000));
                this.fuiAward.award.visible = true;
                this.fuiAward.awardList.visible = true;
                this.fuiAward.spine_ani.spineAnimation.AnimationState.SetAnimation(0, "animation6", true);
            }
        }

        private async ETVoid DelayCanClose()
        {
            await TimerComponent.Instance.WaitAsync(1500);
            this.IsCanClick = true;
        }
        private void ItemRenderer(int index, FairyGUI.GObject gObject)
        {
            // Maps a list index to the index-th positive entry. For [Gold 0, Exp 20, Vip 5] and
            // index 1, Gold is skipped, Exp counts as 0 and Vip as 1, so Vip is rendered.
            int n = -1;
            for (int i = 0; i < rewardsInfo.Rewards.Count; i++)
            {
                if (rewardsInfo.Rewards[i].DiffValue > 0 && ++n == index)
                {
                    FUIItem_GoodsAwardComponent.GetFromPool(gObject, this).SetData(rewardsInfo.Rewards[i]);
                    return;
                }
            }

        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Pooled row components are released together with the window.
            ItemPoolComponent<FUIItem_GoodsAwardComponent>.DisposePool();
            rewardsInfo = null;
        }
    }
}
