/*
 * Handles the death of a lion-bird boss fish. Awake attaches the bird animation and multi-lock
 * components, caches the explosion child and hooks the fish reset to restore the scale and hide
 * the explosion. LionBridDie stores the kill message fields, freezes the fish and starts Play on
 * the fish. Play shakes the fish, explodes it, hides it and shows dropped items, then routes the
 * reward and recycles the fish. GetPlayerIsLevel tells whether the killer has left the seat.
 */
using UnityEngine;
using ETModel;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
namespace ETHotfix
{
    [ObjectSystem]
    public class LionBridComponentAwakeSystem : AwakeSystem<LionBridComponent>
    {
        public override void Awake(LionBridComponent self)
        {
            self.Awake();
        }
    }

    public class LionBridComponent : Component
    {
        public EPlayerPosition pos;     //击杀玩家位置
        public long sumGold;            //掉落的金币总量
        private Fish fish;
        private long AwardNoticeId;     //击杀者需要GM通知则传GM界面的ID不需要则为0
        public long KillPlayerId;          //击杀者ID
        /// <summary>
        /// Copied from M2C_FishDie.Pb1B1 and passed on to InGameLionBridComponent.Play.
        /// </summary>
        private int pb;
        private Player player;
        private GameObject Boom;
        private IList<M_Good_Item> Items;

        public void Awake()
        {
            fish = GetParent<Fish>();
            fish.AddComponent<BaseFishComponent_Brid>();
            fish.AddComponent<MultiLockFishComponent>();
            Boom = fish.Transform.Find("Boom").gameObject;
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
        }

        private void ResetFish()
        {
            fish.Transform.localScale = Vector3.one;
            Boom.SetActive(false);
        }

        public void LionBridDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            this.sumGold = info.SumGold;
            this.AwardNoticeId = info.AwardNoticeId;
            this.KillPlayerId = info.PlayerId;
            this.pb = info.Pb1B1;
            this.Items = info.Items;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            fish.Stop();
            fish.PauseAnimatior();
            fish.StartCoroutine(Play(MessageHelper.Clone(info)));
        }

        IEnumerator Play(M2C_FishDie info)
        {
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die);

            MusicSoundComponent.Instance.PlaySound("sound_lionbrid_die", 1);
            // Shakes for 4 s with a random strength of 15 to 30 on x and 10 to 20 on y, and with
            // 30 to 59 vibrations, since the int Range excludes 60.
            fish.Transform.DOShakePosition(4f, new Vector3(UnityEngine.Random.Range(15f, 30f), UnityEngine.Random.Range(10f, 20f), 0), UnityEngine.Random.Range(30, 60), 90f, false, true);

            yield return new WaitForSeconds(1f);
            Boom.SetActive(true);

            MusicSoundComponent.Instance.PlaySound("sound_boss_boom", 1);

            yield return new WaitForSeconds(2f);
            fish.HideFish();
            if (Items.Count > 0)
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().TransformPosForPool(Boom.transform.position), this.pos, Items);

            yield return new WaitForSeconds(1.5f);
            // With wild fishes, the lion-bird mini game plays only while the killer still works at
            // the seat, and nothing plays if they left. Without wild fishes, the seat's boss wheel
            // plays whether or not the killer is still there.
            if (info.Dragon.WildFishes.count > 0)
            {
                if (!GetPlayerIsLevel())
                    Game.Scene.GetComponent<InGameLionBridComponent>()?.Play(this.sumGold, this.pos, this.AwardNoticeId, this.KillPlayerId, this.pb, MessageHelper.Clone(info));
            }
            else
            {
                Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>()
                    .PlayBossZhuanPan(this.sumGold, EDie_FishType.Lion_Brid, this.AwardNoticeId, KillPlayerId);
            }

            fish.RecycleFish();
        }

        /// <summary>
        /// True when the player captured at the kill is not in Work state, or when the account now
        /// at the seat is not KillPlayerId.
        /// </summary>
        public bool GetPlayerIsLevel()
        {
            if (player.PlayerState != EPlayerState.Work)
                return true;
            if (Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != KillPlayerId)
                return true;
            return false;
        }
    }
}
