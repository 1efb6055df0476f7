/*
 * Shared base for the phoenix boss variants. Awake subscribes the virtual ResetFish, adds
 * multi-lock and bird components and sets the sprite's sorting order. CaiHongFengHuangDie stores
 * the death message data in public fields, stops the fish and calls the virtual hook, which
 * derived classes use to play their own sequence. It then plays the death sound.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    /// <summary>
    /// 彩虹凤凰
    /// </summary>
    public class CaihongfenghuangFishBaseComponent : Component
    {
        /// <summary>
        /// All of these fields are filled by CaiHongFengHuangDie before _CaiHongFengHuangDie runs.
        /// </summary>
        public EPlayerPosition pos;
        public long sumGold;
        public long AwardNoticeId;//公告
        public long KillPlayerId;//公告
        public int pb;
        public IList<M_Good_Item> Items;

        public void Awake()
        {
            this.GetParent<Fish>()._ResetFish -= this.ResetFish;
            this.GetParent<Fish>()._ResetFish += this.ResetFish;

            this.GetParent<Fish>().AddComponent<MultiLockFishComponent>();
            this.GetParent<Fish>().AddComponent<BaseFishComponent_Brid>();
            this.GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
        }

        /// <summary>
        /// 鱼被杀死
        /// </summary>
        public void CaiHongFengHuangDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            this.sumGold = info.SumGold;
            this.AwardNoticeId = info.AwardNoticeId;
            this.KillPlayerId = info.PlayerId;
            this.pb = info.Pb1B1;
            this.Items = info.Items;
            // The fish is stopped before the derived death sequence starts.
            this.GetParent<Fish>().Stop();
            _CaiHongFengHuangDie();
            MusicSoundComponent.Instance.PlaySound("sound_die_fish21", 1f);
        }

        /// <summary>
        /// 将其派生类的逻辑在此函数中实现
        /// </summary>
        public virtual void _CaiHongFengHuangDie()
        {
        }


        /// <summary>
        /// Subscribed in Awake, so the _ResetFish event reaches a derived override through virtual
        /// dispatch.
        /// </summary>
        public virtual void ResetFish()
        {
        }
    }
}
