/*
 * A shared base component and a hammer-animated fish component that kill a list of other fish when
 * the fish dies. ZhenTianGuDie stores the kill data, stops and straightens the fish and removes
 * itself from the victim list. It then turns off the victims' colliders and calls the virtual
 * _ZhenTianGuDie. ZhenTianGuFishComponent overrides the hooks: Run starts two hammer animators,
 * and Update shows hit and blast animations whenever a hammer reaches frame 12. Its death
 * coroutine speeds up the hammers, plays the effect and items, then runs the base Play, which
 * kills the victims, schedules the score and ends the fish.
 */
using DG.Tweening;
using ETModel;
using Google.Protobuf.Collections;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public class ZhenTianGuFishBaseComponent : Component
    {
        /// <summary>
        /// Set by ZhenTianGuDie and read after delays by Play, DelayPlayScore and PlayDie.
        /// </summary>
        public EPlayerPosition pos;
        public TweenRotation tweenRotation;
        public long sumGold;
        public long AwardNoticeId;
        public long KillPlayerId;
        public IList<M_Good_Item> Items;
        private int pb;
        public void Awake()
        {
            tweenRotation = GetParent<Fish>().GameObject.GetComponent<TweenRotation>();
            tweenRotation.gameObject.SetActive(true);

            GetParent<Fish>()._ResetFish -= ResetFish;
            GetParent<Fish>()._ResetFish += ResetFish;

            // The Fish's _Run event reaches the virtual Run; the base version does nothing.
            GetParent<Fish>()._Run -= Run;
            GetParent<Fish>()._Run += Run;

            GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
        }

        /// <summary>
        /// Subclasses reset their own parts first and then call this to restart the rotation tween
        /// and show its object.
        /// </summary>
        public virtual void ResetFish()
        {
            tweenRotation.PlayForward();
            tweenRotation.gameObject.SetActive(true);
        }

        public virtual void Run()
        {

        }

        public void ZhenTianGuDie(EPlayerPosition pos, List<SpecialFishInfo> fishes, M2C_FishDie info)
        {
            this.pos = pos;
            sumGold = info.SumGold;
            AwardNoticeId = info.AwardNoticeId;
            KillPlayerId = info.PlayerId;
            Items = info.Items;
            this.pb = info.Pb1B1;
            tweenRotation.enabled = false;
            GetParent<Fish>().Stop();
            // Angles are zeroed after the tween is disabled, so the fish stays unrotated for the
            // whole death sequence.
            GetParent<Fish>().Transform.localEulerAngles = Vector3.zero;
            fishes = fishes.FindAll((v) => { return v.fish.FishInfo.FishInstanceID != GetParent<Fish>().FishInfo.FishInstanceID; });
            foreach (SpecialFishInfo item in fishes)
            {
                item.fish.EnableCollider(false);
            }
            GetParent<Fish>().PlayDieSound();
            // In the new bird game mode the fish is hidden at once, before the subclass sequence
            // starts.
            if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
            {
                GetParent<Fish>().HideFish();
            }
            _ZhenTianGuDie(fishes);
        }

        public virtual void _ZhenTianGuDie(List<SpecialFishInfo> fishes)
        {

        }

        public virtual void ShowChui(bool show)
        {

        }

        /// <summary>
        /// Starts DelayPlayScore first, so the score appears waitTime after the start however long
        /// the loop takes. Each victim's PlayDie starts one frame after the previous one.
        /// Die(dieTime) is counted from the end of the loop, and the Id 20 fish is handled last,
        /// only if its FishInfo is still set. Called with (fishes, 1, 0): the score is added at
        /// once, victims die without delay, and the fish dies 1 s after the loop.
        /// </summary>
        public IEnumerator Play(List<SpecialFishInfo> fishes, float dieTime,float waitTime)
        {
            SpecialFishInfo jinying = null;
            GetParent<Fish>().StartCoroutine(DelayPlayScore(waitTime));
            for (int i = 0; i < fishes.Count; i++)
            {
                SpecialFishInfo item = fishes[i];
                if (item.fish.FishInfo != null)
                {
                    if (item.fish.FishInfo.FishBase.Id == 20)
                    {
                        jinying = item;
                        continue;
                    }

                    GetParent<Fish>().StartCoroutine(PlayDie(item,waitTime));
                    yield return null;
                }
            }

            GetParent<Fish>().StartCoroutine(Die(dieTime));

            if (jinying != null && jinying.fish.FishInfo != null)
            {
                jinying.fish.GetComponent<JinyingFishComponent>().JinYingFishDie(pos, jinying.gold, pb);
            }
        }

        /// <summary>
        /// Ends the fish through ImmediateDie and then hides the hammers.
        /// </summary>
        public IEnumerator Die(float dieTime)
        {
            yield return new WaitForSeconds(dieTime);
            GetParent<Fish>().ImmediateDie();
            ShowChui(false);
        }

        /// <summary>
        /// A time of 0 skips the wait, so the score is added in the frame the coroutine starts,
        /// with the zhuanpan show type.
        /// </summary>
        IEnumerator DelayPlayScore(float time)
        {
            if (time != 0)
            {
                yield return new WaitForSeconds(time);
            }
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<ShowCoinAndScoreComponent>().AddScore(
                 pos, sumGold, pb, KillPlayerId, ECoinShowType.zhuanpan, EDie_FishType.ZhenTianGu);
        }

        /// <summary>
        /// The victim is stopped at once, but its die effect and coins wait `time` seconds;
        /// FishInfo is read only after that wait.
        /// </summary>
        IEnumerator PlayDie(SpecialFishInfo item,float time)
        {
            item.fish.Stop();
            if (time != 0)
            {
                yield return new WaitForSeconds(time);
            }
            item.fish.PlayDieEffect();
            var fishBase = item.fish.FishInfo.FishBase;
            Vector3 vector3 = item.fish.Transform.position;
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<ShowCoinAndScoreComponent>().PlayForBossKillFish(FishHelper.GetCoinType(KillPlayerId), vector3, pos, item.gold, fishBase.coinNum, pb, ECoinFromType.SpeacialBrid);
        }
    }

    /// <summary>
    /// These systems route the framework's Awake and per-frame Update to _Awake and Update.
    /// </summary>
    [ObjectSystem]
    public class ZhentianguFishComponentAwakeSystem : AwakeSystem<ZhenTianGuFishComponent>
    {
        public override void Awake(ZhenTianGuFishComponent self)
        {
            self._Awake();
        }
    }
    [ObjectSystem]
    public class ZhentianguFishComponentUpdateSystem : UpdateSystem<ZhenTianGuFishComponent>
    {
        public override void Update(ZhenTianGuFishComponent self)
        {
            self.Update();
        }
    }
    public class ZhenTianGuFishComponent : ZhenTianGuFishBaseComponent
    {
        private tk2dSpriteAnimator chui_r;
        private tk2dSpriteAnimator chui_l;
        private ParticleSystem effect;

        private tk2dSpriteAnimator chui_l_hit;
        private tk2dSpriteAnimator chui_r_hit;
        private tk2dSpriteAnimator bao;

        /// <summary>
        /// Set by Run and cleared by ResetFish; hits are checked only while it is true.
        /// </summary>
        private bool isCanUpdate;
        /// <summary>
        /// Runs the base Awake first so the rotation tween and event hooks are ready, then caches
        /// the animators and the effect. The hit and blast objects start hidden, each
        /// AnimationCompleted callback hides its object when its clip ends, and the hammers are
        /// shown.
        /// </summary>
        public void _Awake()
        {
            Awake();
            chui_r = GetParent<Fish>().Transform.Find("chui_r").GetComponent<tk2dSpriteAnimator>();
            chui_l = GetParent<Fish>().Transform.Find("chui_l").GetComponent<tk2dSpriteAnimator>();
            effect = GetParent<Fish>().Transform.Find("sss_ztg_fx").GetComponent<ParticleSystem>();

            chui_l_hit = GetParent<Fish>().Transform.Find("AnimatedSprit_chui_l").GetComponent<tk2dSpriteAnimator>();
            chui_r_hit = GetParent<Fish>().Transform.Find("AnimatedSprit_chui_r").GetComponent<tk2dSpriteAnimator>();
            bao = GetParent<Fish>().Transform.Find("AnimatedSprit_bao").GetComponent<tk2dSpriteAnimator>();

            chui_l_hit.gameObject.SetActive(false);
            chui_r_hit.gameObject.SetActive(false);
            bao.gameObject.SetActive(false);
            // Assigning rather than adding keeps a single completion handler even if _Awake runs
            // again.
            chui_l_hit.AnimationCompleted = (obj, clip) => { chui_l_hit.gameObject.SetActive(false); };
            chui_r_hit.AnimationCompleted = (obj, clip) => { chui_r_hit.gameObject.SetActive(false); };
            bao.AnimationCompleted = (obj, clip) => { bao.gameObject.SetActive(false); };

            ShowChui(true);
        }

        public override void ShowChui(bool show)
        {
            chui_l.gameObject.SetActive(show);
            chui_r.gameObject.SetActive(show);
        }

        public override void ResetFish()
        {
            isCanUpdate = false;
            ShowChui(true);
            chui_l_hit.gameObject.SetActive(false);
            chui_r_hit.gameObject.SetActive(false);
            bao.gameObject.SetActive(false);
            base.ResetFish();
        }

        /// <summary>
        /// Both hammers restart at 12 fps: the right one starts on frame 12, the frame
        /// ShowZhenTianGuHit watches, and the left one reaches that frame after 12 frames, about
        /// one second. IsCalDir is cleared.
        /// </summary>
        public override void Run()
        {
            isCanUpdate = true;
            GetParent<Fish>().IsCalDir = false;
            chui_l.StopAndResetFrame();
            chui_r.StopAndResetFrame();
            chui_l.PlayFromFrame(0);
            chui_r.PlayFromFrame(12);
            chui_l.ClipFps = 12;
            chui_r.ClipFps = 12;
        }

        public override void _ZhenTianGuDie(List<SpecialFishInfo> fishes)
        {
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(FishDie(fishes));
        }

        /// <summary>
        /// Timeline: after 0.5 s the hammers restart at 36 fps, three times the Run speed. After
        /// another 0.5 s the effect plays, and 0.5 s later the items show. Play(fishes, 1, 0) then
        /// adds the score at once and ends the fish 1 s after the victims.
        /// </summary>
        IEnumerator FishDie(List<SpecialFishInfo> fishes)
        {
            yield return new WaitForSeconds(0.5f);
            chui_l.StopAndResetFrame();
            chui_r.StopAndResetFrame();
            chui_l.PlayFromFrame(0);
            chui_r.PlayFromFrame(12);
            chui_l.ClipFps = 36;
            chui_r.ClipFps = 36;
            yield return new WaitForSeconds(0.5f);
            effect.Play();
            yield return new WaitForSeconds(0.5f);
            if (Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().EffectPos, pos, Items);
            }
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(Play(fishes,1,0));
        }

        public void Update()
        {
            if(isCanUpdate)
            {
                ShowZhenTianGuHit();
            }
        }

        /// <summary>
        /// Fires in every Update in which a hammer's current frame equals 12. When both hammers are
        /// on frame 12 in the same frame, only the left hit plays because of the early return, but
        /// the blast plays either way.
        /// </summary>
        void ShowZhenTianGuHit()
        {
            if (chui_l == null || chui_r == null) 
            {
                return;
            }
            if (chui_l.CurrentFrame == 12)
            {
                chui_l_hit.gameObject.SetActive(true);
                chui_l_hit.Play();
                bao.gameObject.SetActive(true);
                bao.Play();
                return;
            }
            if (chui_r.CurrentFrame == 12)
            {
                chui_r_hit.gameObject.SetActive(true);
                chui_r_hit.Play();
                bao.gameObject.SetActive(true);
                bao.Play();
            }
        }
    }
}
