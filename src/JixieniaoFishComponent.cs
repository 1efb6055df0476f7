/*
 * Plays the death effect for this fish type. `_JiXieNiaoDie` starts `FishDie` on the scene's
 * `CoroutineManager`. After two seconds, `FishDie` kills the movement tween and hides the fish. It
 * then plays the two cached particle effects and shows any dropped items. Next it starts the
 * three-argument `FishDie` overload and disables the collider of every fish in the list. `_Awake`
 * must run first, because it caches both effects that `ResetFish` and `FishDie` use.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.PlayerLoop;
using Component = ETModel.Component;

namespace ETHotfix
{
    public class JixieniaoFishComponent : JixieniaoFishBaseComponent
    {
        private ParticleSystem particle_1;
        private GameObject particle_2;
        public void _Awake()
        {
            Awake();
            particle_1 = GetParent<Fish>().Transform.Find("jixieniao_skill_1").GetComponent<ParticleSystem>();
            particle_2 = GetParent<Fish>().Transform.Find("sss_jxn_skill_2").gameObject;
            particle_2.SetActive(false);
        }
        
        public override void ResetFish()
        {
            // When a pooled fish is reused, this stops its coroutines and hides `particle_2`
            // again, so no leftover death effect shows.
            GetParent<Fish>().StopAllCoroutines();
            particle_2.SetActive(false);
        }

        public override void _JiXieNiaoDie(List<SpecialFishInfo> fishes)
        {
            // The coroutine runs on the scene's `CoroutineManager`, not on the fish.
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(FishDie(fishes));
        }

        IEnumerator FishDie(List<SpecialFishInfo> fishes)
        {
            yield return new WaitForSeconds(2f);
            tweener.Kill();
            GetParent<Fish>().HideFish();
            particle_1.Play();
            particle_2.SetActive(true);
            // Puts `particle_2` at the world origin with zero rotation, wherever the fish died.
            particle_2.transform.eulerAngles = Vector3.zero;
            particle_2.transform.position = Vector3.zero;
            if (Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().EffectPos, pos, Items);
            }
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(FishDie(fishes, 0.5f, false));
            foreach (var item in fishes)
            {
                item.fish.EnableCollider(false);
            }
        }
    }
}
