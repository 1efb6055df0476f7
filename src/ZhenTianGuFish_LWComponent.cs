/*
 * Special fish variant whose death plays a die_anim Spine animation, shows reward items and then
 * runs the base Play sequence. _Awake runs the base Awake, adds BaseFishComponent_Brid to the
 * parent Fish and sets up die_anim. ResetFish hides die_anim again before the base reset.
 */
using UnityEngine;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class ZhentianguFish_LWComponentAwakeSystem : AwakeSystem<ZhenTianGuFish_LWComponent>
    {
        public override void Awake(ZhenTianGuFish_LWComponent self)
        {
            self._Awake();
        }
    }
    public class ZhenTianGuFish_LWComponent : ZhenTianGuFishBaseComponent
    {
        public SkeletonAnimation die_anim;
        public void _Awake()
        {
            Awake();
 
            GetParent<Fish>().AddComponent<BaseFishComponent_Brid>();
            die_anim = GetParent<Fish>().Transform.Find("die_anim").GetComponent<SkeletonAnimation>();
            die_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI;

        }


        public override void ResetFish()
        {
            die_anim.Initialize(false);
            die_anim.gameObject.SetActive(false);
            base.ResetFish();
        }
        public override void Run()
        {
            GetParent<Fish>().IsCalDir = false;

        }
        public override void _ZhenTianGuDie(List<SpecialFishInfo> fishes)
        {
            // The coroutine runs on FishComponent's shared CoroutineManager, so it doesn't depend
            // on this fish's own GameObject staying active.
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(PlayDie(fishes));
        }
        /// <summary>
        /// Timeline: die_anim starts at 0 s; the items and Play(fishes, 4, 2) start at 1 s;
        /// die_anim is hidden at 5 s.
        /// </summary>
        IEnumerator PlayDie(List<SpecialFishInfo> fishes)
        {
            die_anim.Initialize(false);
            die_anim.gameObject.SetActive(true);

            die_anim.state.SetAnimation(0, "animation", false);

            yield return new WaitForSeconds(1f);

            if(Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().EffectPos, pos, Items);

            }
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(Play( fishes,4,2));
            yield return new WaitForSeconds(4f);
            die_anim.gameObject.SetActive(false);
        }
    }


}
