/*
 * Phoenix boss variant whose death is shown with a Spine animation placed in the BossUI sorting
 * order. Play runs on the scene's coroutine manager and starts the boss kill death on the base
 * fish component. After 1 s it hides the fish, shows any items and plays "animation" once at the
 * world origin. It waits out the clip, starts the award wheel, hides the animation and recycles
 * the fish.
 */
using System.Collections;
using ETModel;
using UnityEngine;
using Spine.Unity;

namespace ETHotfix
{
    [ObjectSystem]
    public class CaihongfenghuangFish_LWComponentAwakeSystem : AwakeSystem<CaihongfenghuangFish_LWComponent>
    {
        public override void Awake(CaihongfenghuangFish_LWComponent self)
        {
            self._Awake();
        }
    }

    /// <summary>
    /// Boss鱼彩虹凤凰
    /// </summary>
    public class CaihongfenghuangFish_LWComponent : CaihongfenghuangFishBaseComponent
    {
        //死亡动画
        public SkeletonAnimation die_anim;

        public void _Awake()
        {
            Awake();
            die_anim = this.GetParent<Fish>().Transform.Find("spine_anim").GetComponent<SkeletonAnimation>();
            die_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI;
        }

        public override void _CaiHongFengHuangDie()
        {
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(Play());
        }


        private IEnumerator Play()
        {
            this.GetParent<Fish>().BaseFishComponent.BossKillFishDie();
            yield return new WaitForSeconds(1f);
            this.GetParent<Fish>().HideFish();
            if (Items.Count > 0)
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(this.GetParent<Fish>().EffectPos, pos, Items);
            // Reinitialising before each use starts the skeleton from its setup pose.
            die_anim.Initialize(true);
            die_anim.gameObject.SetActive(true);
            die_anim.transform.position = Vector3.zero;
            die_anim.transform.eulerAngles = Vector3.zero;
            Spine.TrackEntry entry = die_anim.state.SetAnimation(0, "animation", false);
            // The wait equals the clip span; for example, a start of 0 and an end of 2.5 give a
            // 2.5 s wait. Time scale is not applied.
            var time = entry.AnimationEnd - entry.AnimationStart;
            yield return new WaitForSeconds(time);
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.FengHuang, AwardNoticeId, KillPlayerId, false);
            die_anim.gameObject.SetActive(false);
            this.GetParent<Fish>().DealyRecycleFish();
        }


        public override void ResetFish()
        {
            // Reinitialises the animation and hides it so a reused fish does not start with the
            // death animation showing.
            die_anim.Initialize(true);
            die_anim.gameObject.SetActive(false);
        }
    }
}
