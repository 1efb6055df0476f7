/*
 * Phoenix boss variant whose death is shown with two particle effects. On death it hides the fish
 * and runs Play on the scene's FishComponent CoroutineManager. Play sends particle_1 to the world
 * origin over 1 s and then shows any dropped items. It then fires particle_2 at the origin and
 * waits 3.5 s in the "Fish_SSS_Game" scene, or 2 s elsewhere. Finally it starts the award wheel
 * for the killer's seat and schedules a delayed recycle.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class CaihongfenghuangFishComponentAwakeSystem : AwakeSystem<CaihongfenghuangFishComponent>
    {
        public override void Awake(CaihongfenghuangFishComponent self)
        {
            self._Awake();
        }
    }

    /// <summary>
    /// Boss鱼彩虹凤凰
    /// </summary>
    public class CaihongfenghuangFishComponent : CaihongfenghuangFishBaseComponent
    {
        //这两个分别指死后的两个动画 粒子不能交换次序
        private ParticleSystem particle_1;
        private ParticleSystem particle_2;
        public void _Awake()
        {
            Awake();
            particle_1 = this.GetParent<Fish>().Transform.Find("sss_chfh_fx_jz").GetComponent<ParticleSystem>();
            particle_2 = this.GetParent<Fish>().Transform.Find("sss_chfh_fx").GetComponent<ParticleSystem>();
        }

        public override void _CaiHongFengHuangDie()
        {
            this.GetParent<Fish>().HideFish();
            
            // Started on the scene-level coroutine manager, not on the Fish that was just hidden.
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(Play());
        }


        private IEnumerator Play()
        {
            particle_1.transform.eulerAngles = Vector3.zero;
            particle_1.Play();
            particle_1.transform.DOMove(Vector3.zero, 1f);

            yield return new WaitForSeconds(1);
            if (Items.Count > 0)
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(this.GetParent<Fish>().EffectPos, pos, Items);
            particle_2.Play();
            particle_2.transform.position = Vector3.zero;
            particle_2.transform.eulerAngles = Vector3.zero;

            if(Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene== "Fish_SSS_Game")
            {
                 yield return new WaitForSeconds(3.5f);
            }
            else
            {
                yield return new WaitForSeconds(2f);
            }


            // Reads the seat, gold and notice fields that CaiHongFengHuangDie stored before
            // calling this hook.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.FengHuang, AwardNoticeId, KillPlayerId, false);
            this.GetParent<Fish>().DealyRecycleFish();

        }

        public override void ResetFish()
        {
            // Puts particle_1 back at its local origin, since Play moved it to the world origin.
            particle_1.transform.localPosition = Vector3.zero;
        }

    }
}
