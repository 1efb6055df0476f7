/*
 * Base component for the mechanical bird boss. Awake hooks reset, adds MultiLockFishComponent and
 * BaseFishComponent_Brid, and sets the sprite order. JiXieNiaoDie copies the kill message's gold,
 * notice id, killer id, pb and items into public fields and removes the bird itself from the
 * caught-fish list. It then stops the bird, starts an endless shake tween and calls the
 * _JiXieNiaoDie hook for subclasses. The shared FishDie coroutine kills the caught fish one frame
 * apart and hands fish config id 20 to JinyingFishComponent with a longer wait. It then either
 * opens the boss wheel or calls the PlayPrize hook, and recycles the bird.
 */
using UnityEngine;
using System.Collections.Generic;
using ETModel;
using ETView;
using System.Collections;
using DG.Tweening;

namespace ETHotfix
{
    /// <summary>
    /// 机械鸟（基类）
    /// </summary>
    public class JixieniaoFishBaseComponent : Component
    {
        /// <summary>
        /// These fields are filled by JiXieNiaoDie before _JiXieNiaoDie runs, and are read by
        /// FishDie, PlayDie and subclasses.
        /// </summary>
        public EPlayerPosition pos;
        public long sumGold;
        public long AwardNoticeId;
        public long KillPlayerId;
        /// <summary>
        /// The shake loops forever (-1), so a subclass must Kill it when the death animation
        /// begins.
        /// </summary>
        public Tween tweener;
        public int pb;
        public IList<M_Good_Item> Items;
        public void Awake()
        {
            GetParent<Fish>()._ResetFish -= ResetFish;
            GetParent<Fish>()._ResetFish += ResetFish;

            GetParent<Fish>().AddComponent<MultiLockFishComponent>();
            GetParent<Fish>().AddComponent<BaseFishComponent_Brid>();

            GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
        }
        /// <summary>
        /// 被击杀
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="fishes">击杀的鱼</param>
        /// <param name="info">击杀信息</param>
        public void JiXieNiaoDie(EPlayerPosition pos, List<SpecialFishInfo> fishes, M2C_FishDie info)
        {
            this.pos = pos;
            sumGold = info.SumGold;
            AwardNoticeId = info.AwardNoticeId;
            KillPlayerId = info.PlayerId;
            pb = info.Pb1B1;
            Items = info.Items;

            //除去自己的鱼
            fishes = fishes.FindAll(v => v.fish.FishInfo.FishInstanceID != GetParent<Fish>().FishInfo.FishInstanceID);

            // By this point the bird has been filtered out by instance id, so it is never killed
            // as one of its own caught fish.
            GetParent<Fish>().Stop();
            // The fish shakes between its current local x and 25 units left every 0.08 s; from x =
            // 100 it swings between 100 and 75.
            tweener = GetParent<Fish>().Transform.DOLocalMoveX(GetParent<Fish>().Transform.localPosition.x - 25, 0.08f, false).SetLoops(-1, LoopType.Yoyo);
            GetParent<Fish>().PlayDieSound();

            _JiXieNiaoDie(fishes);
        }

        /// <summary>
        /// Hook called at the end of JiXieNiaoDie with the filtered list; empty here.
        /// </summary>
        public virtual void _JiXieNiaoDie(List<SpecialFishInfo> fishes)
        {

        }

        /// <summary>
        /// Reset hook subscribed in Awake; empty here.
        /// </summary>
        public virtual void ResetFish()
        {

        }
        /// <summary>
        /// 获取鱼1的ID
        /// </summary>
        /// <param name="fishes"></param>
        /// <returns></returns>
        List<int> GetFishIds(List<SpecialFishInfo> fishes)
        {
            List<int> ids = new List<int>();
            for (int i = 0; i < fishes.Count; i++)
            {
                // Fish whose FishInfo is already null are skipped, so the list can be shorter than
                // fishes.
                if (fishes[i].fish.FishInfo != null) ids.Add((int)fishes[i].fish.FishInfo.FishBase.Id);
            }

            return ids;
        }

        /// <summary>
        /// 鱼死亡[公用的]
        /// </summary>
        /// <param name="fishes"></param>
        /// <returns></returns>
        public IEnumerator FishDie(List<SpecialFishInfo> fishes, float time, bool IsLw)
        {
            // The ids are gathered right after this delay and before any death, because the deaths
            // below can clear FishInfo.
            yield return new WaitForSeconds(time);
            //获得参数

            List<int> fishIds = GetFishIds(fishes);//获取鱼1id

            SpecialFishInfo jinying = null;
            for (int i = 0; i < fishes.Count; i++)
            {
                SpecialFishInfo item = fishes[i];

                if (item.fish.FishInfo != null)
                {
                    // A fish with config id 20 is held back for its own sequence; if several are
                    // present, only the last one is kept.
                    if (item.fish.FishInfo.FishBase.Id == 20)
                    {
                        jinying = item;
                    }
                    else
                    {
                        // Each death waits one frame, and FishInfo is checked again because it can
                        // become null during that frame.
                        yield return null;
                        if (item.fish.FishInfo != null)
                            PlayDie(item);
                    }
                }



            }

            if (IsLw)
            {
                MusicSoundComponent.Instance.PlaySound("sound_boss_coin");
            }


            if (jinying != null)
            {
                // isShowZP is false, so the fish uses the boss-kill coin display with the stored
                // pb.
                jinying.fish.GetComponent<JinyingFishComponent>().JinYingFishDie(pos, jinying.gold, pb, false, false);//不跳转盘,不飞奖励点

                // With LW mode and an id-20 fish, for example, the bird is recycled about 3.5 +
                // 5.8 = 9.3 s after the start, plus one frame per other fish.
                if (IsLw)
                {
                    yield return new WaitForSeconds(5.8f);
                }
                else
                {
                    yield return new WaitForSeconds(5.2f);
                }
            }
            else
            {
                if (IsLw)
                {
                    yield return new WaitForSeconds(2.6f);
                }
                else
                {
                    yield return new WaitForSeconds(3.1f);
                }
            }


            // Outside LW mode the killer's FishAwardComponent opens the boss wheel; in LW mode the
            // PlayPrize hook gets the ids gathered earlier.
            if (!IsLw)
            {
                Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.JiXieNiao, AwardNoticeId, KillPlayerId);//显示转盘
            }
            else
            {
                //播放奖励
                PlayPrize(fishIds);
            }
            GetParent<Fish>().DealyRecycleFish();
        }

        /// <summary>
        /// Hook for LW-mode prize display; empty here.
        /// </summary>
        public virtual void PlayPrize(List<int> fishes)
        {

        }

        /// <summary>
        /// 播放鱼的死亡
        /// </summary>
        /// <param name="item"></param>
        public void PlayDie(SpecialFishInfo item)
        {
            item.fish.Stop();
            item.fish.PlayDieEffect();

            FishConfig fishConfig = item.fish.FishInfo.FishBase;
            Vector3 item_pos = item.fish.Transform.position;
            // The coin type is keyed by KillPlayerId, while the receiving player is looked up by
            // seat.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<ShowCoinAndScoreComponent>().PlayForBossKillFish(FishHelper.GetCoinType(KillPlayerId), item_pos, pos, item.gold, fishConfig.coinNum, pb, ECoinFromType.SpeacialBrid);
        }

    }
}
