/*
 * Plays the death sequence of a large fish. Awake caches two particle systems, adds
 * BaseFishComponent_Brid and sets the sorting order. JinYingFishDie stores the seat, gold and pb
 * in fields, resolves the player once, and starts coroutines on the parent fish. When
 * isNewBridGame is set, Play_1 runs the boss-kill death, waits one second and then hides the fish.
 * Otherwise the fish is stopped and hidden at once. Play fires the two effects 0.5 s apart, waits
 * 1.8 s more, and then shows either the wheel coin display or the boss-kill coin display before
 * recycling.
 */
using UnityEngine;
using System.Collections;

using ETModel;
using DG.Tweening;
using ETModel.UiTools;
using System.Collections.Generic;
using ETView;

namespace ETHotfix
{
    [ObjectSystem]
    public class JinyingFishComponentAwakeSystem : AwakeSystem<JinyingFishComponent>
    {
        public override void Awake(JinyingFishComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 鲸鱼
    /// </summary>
    public class JinyingFishComponent : Component
    {
        ParticleSystem particleDie_1;
        ParticleSystem particleDie_2;

        /// <summary>
        /// These fields are set by JinYingFishDie and read later by Play. A second call before Play
        /// finishes overwrites them.
        /// </summary>
        EPlayerPosition pos;
        long sumGold;
        private Player player;
        int pb;

        public void Awake()
        {
            particleDie_1 = GetParent<Fish>().Transform.Find("jyn_skill_1").GetComponent<ParticleSystem>();
            particleDie_2 = GetParent<Fish>().Transform.Find("sss_jy_fx").GetComponent<ParticleSystem>();

            GetParent<Fish>().AddComponent<BaseFishComponent_Brid>();
            GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
        }
        /// <summary>
        /// 击中后消失
        /// </summary>
        public void JinYingFishDie(EPlayerPosition pos, long sumGold, int pb, bool isShowZP = true, bool isFlyPrizePos = false)
        {
            this.pos = pos;
            this.sumGold = sumGold;
            this.pb = pb;

            // The player is resolved here, once, and Play reuses it after its waits.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);


            if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
            {
                // On this path the fish keeps showing during the one-second boss-kill death, so
                // the coins appear about 3.3 s after the call: 1 + 0.5 + 1.8.
                GetParent<Fish>().StartCoroutine(Play_1(isShowZP, isFlyPrizePos));
            }
            else
            {
                // On this path the fish is hidden immediately, and the coins appear about 2.3 s
                // later.
                GetParent<Fish>().Stop();//停下
                GetParent<Fish>().HideFish();//鱼隐藏
                GetParent<Fish>().StartCoroutine(Play(isShowZP, isFlyPrizePos));
                GetParent<Fish>().PlayDieSound();
            }
        }
        IEnumerator Play_1(bool isShowZP, bool isFlyPrizePos)
        {
            GetParent<Fish>().Stop();//停下

            GetParent<Fish>().BaseFishComponent.BossKillFishDie();
            yield return new WaitForSeconds(1f);
            GetParent<Fish>().HideFish();//鱼隐藏
            GetParent<Fish>().StartCoroutine(Play(isShowZP, isFlyPrizePos));
            GetParent<Fish>().PlayDieSound();
        }

        IEnumerator Play(bool isShowZP, bool isFlyPrizePos)
        {
            MusicSoundComponent.Instance.PlaySound("sound_coin_boom");
            particleDie_1.Play();
            yield return new WaitForSeconds(0.5f);
            // The second effect is placed at the world origin rather than on the fish; the coins
            // below also start at Vector3.zero.
            particleDie_2.transform.position = Vector3.zero;
            particleDie_2.Play();
            yield return new WaitForSeconds(1.8f);

            InfoFish info = GetParent<Fish>().FishInfo;
            //控制时候跳转盘
            if (isShowZP)
            {
                // The wheel display passes pb as 0. The boss-kill branch passes the stored pb and
                // is used when JixieniaoFishBaseComponent calls with isShowZP false.
                player.GetComponent<ShowCoinAndScoreComponent>().PlayForNormalFish(FishHelper.GetCoinType(pos), Vector3.zero, pos, sumGold, info.FishBase.coinNum, 0, ECoinShowType.zhuanpan, EDie_FishType.JinYing);
            }
            else
            {
                player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossKillFish(FishHelper.GetCoinType(pos), Vector3.zero, pos, sumGold, info.FishBase.coinNum, pb, ECoinFromType.SpeacialBrid);
            }


            // The fish is recycled only after the coin display has been started.
            GetParent<Fish>().DealyRecycleFish();
        }
    }
}
