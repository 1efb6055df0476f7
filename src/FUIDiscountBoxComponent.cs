/*
 * Plays the reward-box sequence for a discount order that carries spins. The sequence is an
 * opening Spine clip, a gold counter that steps through configured amounts with scale pops and
 * bursts, a closing transition, and then the award view. While a sequence runs, Play queues
 * further orders in Order_List and Type_List, which stay index-aligned, and PlayWin starts them
 * first in, first out. Init sets GoldList, CurrentIndex and MaxIndex, which the counter, scale and
 * burst steps all read. The steps are chained by timer waits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using FairyGUI;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
	public class FUIDiscountBoxComponent : WindowComponent
	{
        private FUIDiscountBox DiscountBox;

        /// <summary>
        /// Amounts for the bought type; the counter shows GoldList[CurrentIndex], so the list needs
        /// at least MaxIndex + 1 entries.
        /// </summary>
        private List<long> GoldList;
        private int CurrentIndex;
        private string animation_1_Name;
        private string animation_2_Name;
        private int MaxIndex;
        /// <summary>
        /// One reward is appended per started sequence; PlayWin sends and removes index 0, the
        /// oldest.
        /// </summary>
        private List<M_Rewardss> rewardss;

        private GameObject Gold_Particle;

        public List<G2C_Order> Order_List;
        public List<int> Type_List;

        /// <summary>
        /// Set by _Play and cleared by PlayWin only when both queues are empty; Play uses it to
        /// choose between starting now and queueing.
        /// </summary>
        public bool isPlaying;
        public void Awake()
		{
            CreateView();

            GoldList = new List<long>();
            Order_List = new List<G2C_Order>();
            Type_List = new List<int>();
            rewardss = new List<M_Rewardss>();
            
            isPlaying = false;
            SetParticle();

            // These three transitions run on Unity's scaled time rather than ignoring
            // Time.timeScale.
            DiscountBox.PlayTop.ignoreEngineTimeScale = false;
            DiscountBox.tween.ignoreEngineTimeScale = false;
            DiscountBox.changeScale.ignoreEngineTimeScale = false;
        }

        private void SetParticle()
        {
            Gold_Particle = GiftBagHelper.GetEffectAssect("Box_coin");
            DiscountBox.gold_effect.SetNativeObject(new GoWrapper(Gold_Particle));
            DiscountBox.gold_effect.visible = false;
        }

        private void CreateView()
        {
            FUIComponent mUIComponent = Game.Scene.GetComponent<FUIComponent>();

            DiscountBox = FUIDiscountBox.CreateInstance();
            DiscountBox.Name = "DiscountBox";
            DiscountBox.MakeFullScreenAndCenter();

            Window = DiscountBox.AddComponent<FUIWindowComponent>();
            mUIComponent.Add(DiscountBox, false);
        }

        /// <summary>
        /// Chooses the config table in the same order as the other discount views: iOS first, then
        /// English, else the default table, each keyed by Type.
        /// </summary>
        private void Init(G2C_Order info, int Type)
        {
            if (Define.IsIos)
            {
                var Info = (DisCountGiftBagConfig_IOS)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_IOS), Type);
                GoldList = Info.BoxGoldList.ToList();
            }
            else if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                var Info = (DisCountGiftBagConfig_EN)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_EN), Type);
                GoldList = Info.BoxGoldList.ToList();
            }
            else
            {
                var Info = (DisCountGiftBagConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig), Type);
                GoldList = Info.BoxGoldList.ToList();
            }
           
            CurrentIndex = 0;
            MaxIndex = info.ZhuanPanIndex;
            rewardss.Add(MessageHelper.Clone(info.ZhuanPanReward));

            // Each type has a pair of clips, for example Type 4 gives animation7 for opening and
            // animation8 for the idle loop.
            animation_1_Name = "animation" + (Type * 2 - 1);
            animation_2_Name = "animation" + (Type * 2);
        }

        public void Play(G2C_Order info, int Type)
        {
            if (isPlaying)
            {
                Order_List.Add(info);
                Type_List.Add(Type);
                return;
            }


            _Play(info, Type);
        }

        /// <summary>
        /// Hides gold, burst, effect, background and top so each sequence starts from the box
        /// alone; PlayShow runs unawaited and Show opens the window at once.
        /// </summary>
        public void _Play(G2C_Order info, int Type)
        {
            isPlaying = true;
            Init(info, Type);
            DiscountBox.spine.spineAnimation.Initialize(true);
            DiscountBox.Gold.Visible = false;
            DiscountBox.boom_spine.visible = false;
            DiscountBox.gold_effect.visible = false;
            DiscountBox.bg.visible = false;
            DiscountBox.top.visible = false;
            PlayShow().Coroutine();
            Show();
        }

        private async ETVoid PlayShow()
        {
            var entry = DiscountBox.spine.spineAnimation.AnimationState.SetAnimation(0, animation_1_Name, false);
            MusicSoundComponent.Instance.PlaySound("sound_common_boxOpen");
            // Waits the opening clip's length converted to milliseconds, so a 1.5 s clip waits
            // 1500 ms before the loop clip starts.
            await TimerComponent.Instance.WaitAsync((long)(entry.Animation.Duration * 1000f));
            DiscountBox.spine.spineAnimation.AnimationState.SetAnimation(0, animation_2_Name, true);
            DiscountBox.gold_effect.visible = true;
            PlayBeginGold();
            await TimerComponent.Instance.WaitAsync(300);
            PlayGoldScale();
            await TimerComponent.Instance.WaitAsync(500);
            PlayLoopGold().Coroutine();
        }

        private void PlayBeginGold()
        {
            double baseScore = 0;
            DiscountBox.Gold.Visible = true;
            DiscountBox.Gold.GoldNum.text = "";
            DiscountBox.tween.Play();
            // Counts from 0 to GoldList[0], because Init reset CurrentIndex, over 0.3 s; the
            // setter only rewrites the label.
            DOTween.To(() => baseScore, value =>
            {
                DiscountBox.Gold.GoldNum.text = GoldHelper.ToCommasNumber((long)value);
            }, GoldList[CurrentIndex], 0.3f).SetEase(Ease.Linear);
        }

        private async ETVoid PlayLoopGold()
        {
            // Each pass tweens from the current amount to the next and advances CurrentIndex
            // inside the call; with MaxIndex 2 the label goes [0]→[1]→[2], each pass taking 2.5 +
            // 0.1 + 1.0 = 3.6 s.
            for(int i = 0;i< MaxIndex; i++)
            {
                double baseScore = GoldList[CurrentIndex];
                DOTween.To(() => baseScore, value =>
                {
                    DiscountBox.Gold.GoldNum.text = GoldHelper.ToCommasNumber((long)value);
                }, GoldList[++CurrentIndex], 2.5f).SetEase(Ease.Linear);
                MusicSoundComponent.Instance.PlayCanStopSound("sound_ScrollGold");
                await TimerComponent.Instance.WaitAsync(2500);
                MusicSoundComponent.Instance.StopCanStopSound("sound_ScrollGold");
                await TimerComponent.Instance.WaitAsync(100);
                PlayGoldScale();
                await TimerComponent.Instance.WaitAsync(1000);
            }
            PlayWin().Coroutine();
        }

        private void PlayGoldScale()
        {
            // Grows 0.1 per step, capped at 1.6: index 3 gives start 1.3, peak 1.95, end 1.4;
            // index 6 and above stay at 1.6.
            float scale = 1 + CurrentIndex * 0.1f;
            if (scale > 1.6f) scale = 1.6f;
            DiscountBox.changeScale.SetValue("startValue", new object[] { scale, scale });
            DiscountBox.changeScale.SetValue("centerValue", new object[] { scale * 1.5f, scale * 1.5f });
            DiscountBox.changeScale.SetValue("endValue", new object[] { scale + 0.1f, scale + 0.1f });
            DiscountBox.changeScale.Play();
            PlayBoom();
            MusicSoundComponent.Instance.PlaySound("sound_addScore_pause");
        }

        private void PlayBoom()
        {
            DiscountBox.boom_spine.visible = true;
            DiscountBox.boom_spine.spineAnimation.Initialize(true);
            // Same formula without the cap, so early steps play animation1 and later ones, such as
            // index 3 (1.3), play animation2.
            if (1 + CurrentIndex * 0.1f>1.2f)
            {
                DiscountBox.boom_spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", false);
            }
            else
            {
                DiscountBox.boom_spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", false);
            }
        }

        private async ETVoid PlayWin()
        {
            await TimerComponent.Instance.WaitAsync(500);
            DiscountBox.PlayTop.Play();
            MusicSoundComponent.Instance.PlaySound("sound_common_boxUI");
            await TimerComponent.Instance.WaitAsync(3000);
            Hide();

            if (Order_List.Count > 0)
            {
                // Arguments are read before RemoveAt, so index 0 is the order being started.
                _Play(Order_List[0], Type_List[0]);
                Order_List.RemoveAt(0);
                Type_List.RemoveAt(0);
            }
            else
            {
                isPlaying = false;
            }

            // By now the next sequence may have appended its reward, so index 0 is still the one
            // that just finished.
            Game.EventSystem.Run("ShowView_Award", MessageHelper.Clone(rewardss[0]));

            rewardss.RemoveAt(0);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
