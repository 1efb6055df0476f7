/*
 * Boss variant of the mechanical bird. _Awake runs the base setup, then caches the "spin_anim"
 * Spine skeleton and draws it on the BossUI order. When the bird is killed, the overridden hook
 * runs a coroutine on the FishComponent's CoroutineManager. That coroutine stops the shake, runs
 * the boss-kill death, waits one second, hides the bird and plays the explosion at the origin. It
 * then disables the caught fish's colliders, shows any dropped items, starts the shared FishDie in
 * LW mode with a 3.5 s delay, and starts the big prize display.
 */
using UnityEngine;
using System.Collections.Generic;
using ETModel;
using ETView;
using System.Collections;
using Spine.Unity;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// 机械鸟（Boss）
    /// </summary>
    [ObjectSystem]
    public class JixieniaoFish_LWComponentAwakeSystem : AwakeSystem<JixieniaoFish_LWComponent>
    {
        public override void Awake(JixieniaoFish_LWComponent self)
        {
            self._Awake();
        }
    }

    public class JixieniaoFish_LWComponent: JixieniaoFishBaseComponent
    {
        
        private SkeletonAnimation die_anim;

        public void _Awake()
        {
            // The base Awake must run first, because it registers ResetFish and adds the helper
            // components.
            Awake(); ;
            die_anim = GetParent<Fish>().Transform.Find("spin_anim").GetComponent<SkeletonAnimation>();
            die_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI;
        }

        public override void _JiXieNiaoDie(List<SpecialFishInfo> fishes)
        {
            // The coroutine runs on the FishComponent's manager rather than on the fish itself.
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(FishDie(fishes));
        }

        IEnumerator FishDie(List<SpecialFishInfo> fishes)
        {
            //机械鸟爆炸动画
            tweener.Kill();
            GetParent<Fish>().BaseFishComponent.BossKillFishDie();
            yield return new WaitForSeconds(1f);
            GetParent<Fish>().HideFish();

            //动画
            die_anim.Initialize(true);
            // Initialize(true) resets the skeleton so that the non-looping "animation" on track 0
            // starts from its first frame each time.
            die_anim.gameObject.SetActive(true);
            die_anim.transform.position = Vector3.zero;
            die_anim.transform.eulerAngles = Vector3.zero;
            die_anim.state.SetAnimation(0, "animation", false);

            //不能点击
            foreach (var item in fishes)
            {
                item.fish.EnableCollider(false);
            }

            // 中盘掉落道具特效表现
            if (Items.Count > 0)
            {
                // Items comes from the kill message and is only shown when it holds at least one
                // entry.
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().EffectPos, pos, Items);
            }


            //播放鱼死亡动画
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(FishDie(fishes, 3.5f, true));

            //播放奖池
            Game.Scene.GetComponent<InGameBigPrizeComponent>().Play(sumGold, pos, EDie_FishType.JiXieNiao, AwardNoticeId, KillPlayerId, pb, GetFishIds(fishes));
        }

        public override void ResetFish()
        {
            GetParent<Fish>().StopAllCoroutines();
            // The skeleton is reset and hidden so that a reused bird starts without the explosion
            // showing.
            die_anim.Initialize(true);
            die_anim.gameObject.SetActive(false);
        }

        public override void PlayPrize(List<int> fishes)
        {
            // Closes the big prize display using the gold, notice id and killer id stored at kill
            // time.
            Game.Scene.GetComponent<InGameBigPrizeComponent>().PlayJiXieNiaoOver(sumGold, AwardNoticeId, KillPlayerId);
        }

        /// <summary>
        /// 获取鱼ID
        /// </summary>
        /// <param name="fishes"></param>
        /// <returns></returns>
        List<int> GetFishIds(List<SpecialFishInfo> fishes)
        {
            // Uses the same filtering as the base class: fish with a null FishInfo are skipped.
            List<int> ids = new List<int>();
            for (int i = 0; i < fishes.Count; i++)
            {
                if (fishes[i].fish.FishInfo != null)
                {
                    ids.Add((int)fishes[i].fish.FishInfo.FishBase.Id);
                }
            }

            return ids;
        }
    }
}
