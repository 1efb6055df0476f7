/*
 * Hammer-style special fish variant that plays hit effects in step with its hammer animation. On
 * death it plays a particle effect followed by the base Play sequence. _Awake finds the hammer,
 * body, hit and burst animators, hides the one-shot ones and makes each hide itself when its clip
 * completes. Run turns on the per-frame check in Update, and ResetFish turns it off and restores
 * the hammer sprites.
 */
using UnityEngine;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
    public class ZhenTianGuFish_SssComponent : ZhenTianGuFishBaseComponent
    {
        tk2dSpriteAnimator chui_double, chui_body;
        ParticleSystem effect;

        tk2dSpriteAnimator chui_l_hit, chui_r_hit,bao;
        public void _Awake()
        {
            Awake();

            chui_double = GetParent<Fish>().Transform.Find("chui_double").GetComponent<tk2dSpriteAnimator>();
            chui_body = GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSpriteAnimator>();
            effect = GetParent<Fish>().Transform.Find("sss_ztg_fx").GetComponent<ParticleSystem>();

            chui_l_hit = GetParent<Fish>().Transform.Find("AnimatedSprit_chui_l").GetComponent<tk2dSpriteAnimator>();
            chui_r_hit = GetParent<Fish>().Transform.Find("AnimatedSprit_chui_r").GetComponent<tk2dSpriteAnimator>();
            bao = GetParent<Fish>().Transform.Find("AnimatedSprit_bao").GetComponent<tk2dSpriteAnimator>();
            chui_l_hit.gameObject.SetActive(false);
            chui_r_hit.gameObject.SetActive(false);
            bao.gameObject.SetActive(false);

            // Each one-shot animator hides itself when its clip ends, so ShowZhenTianGuHit only
            // has to show and play it.
            chui_l_hit.AnimationCompleted = (tk2dSpriteAnimator obj, tk2dSpriteAnimationClip clip) => {
                chui_l_hit.gameObject.SetActive(false);
            };
            chui_r_hit.AnimationCompleted = (tk2dSpriteAnimator obj, tk2dSpriteAnimationClip clip) => {
                chui_r_hit.gameObject.SetActive(false);
            };
            bao.AnimationCompleted = (tk2dSpriteAnimator obj, tk2dSpriteAnimationClip clip) => {
                bao.gameObject.SetActive(false);
            };

            ShowChui(true);
        }
        public override void ShowChui(bool show)
        {
            chui_double.gameObject.SetActive(show);
            chui_body.gameObject.SetActive(show);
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
        public override void Run()
        {
            isCanUpdate = true;
            GetParent<Fish>().IsCalDir = false;
        }
        public override void _ZhenTianGuDie(List<SpecialFishInfo> fishes)
        {
            // Runs on FishComponent's shared CoroutineManager rather than on this fish's own
            // object.
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(FishDie(fishes));
        }
        /// <summary>
        /// Hides the hammer and hit sprites at once. After 2.5 s it shows the items and starts
        /// Play(fishes, 1, 0).
        /// </summary>
        IEnumerator FishDie(List<SpecialFishInfo> fishes)
        {

            effect.Play();
            chui_body.gameObject.SetActive(false);
            chui_double.gameObject.SetActive(false);
            chui_l_hit.gameObject.SetActive(false);
            chui_r_hit.gameObject.SetActive(false);
            yield return new WaitForSeconds(2.5f);
            if (Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().EffectPos, pos, Items);
            }
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(Play(fishes,1,0));

        }
        /// <summary>
        /// Set by Run and cleared by ResetFish; Update does nothing while it is false.
        /// </summary>
        bool isCanUpdate;
        public void Update()
        {
            if(isCanUpdate)
                ShowZhenTianGuHit();
        }
        /// <summary>
        /// Polls the hammer's current frame. Frame 8 triggers the left hit and frame 18 the right
        /// hit, each with the burst and a replay of the body. The check runs on every Update, so
        /// each Update that still sees frame 8 or 18 restarts those clips.
        /// </summary>
        void ShowZhenTianGuHit()
        {
            if (chui_double == null) return;
            if (chui_double.CurrentFrame == 8)
            {
                chui_l_hit.gameObject.SetActive(true);
                chui_l_hit.Play();
                bao.gameObject.SetActive(true);
                bao.Play();
                chui_body.Play();
            }
            else if (chui_double.CurrentFrame == 18)
            {
                chui_r_hit.gameObject.SetActive(true);
                chui_r_hit.Play();
                bao.gameObject.SetActive(true);
                bao.Play();
                chui_body.Play();
            }
        }
    }
}
