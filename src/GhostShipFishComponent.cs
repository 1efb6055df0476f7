/*
 * Runs a ghost-ship boss fish: swim animation and looped swim sound, then a timed death sequence.
 * Awake hooks ResetFish and SpineRun onto the fish's delegates. GhostShipDie stores the kill data,
 * freezes the fish and starts Play. Play branches on whether the death message carries wild
 * fishes: if it does, it hands off to InGameGhostShipComponent; if not, it plays the boss wheel
 * through FishAwardComponent. It recycles the fish on both paths.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using Spine;
using Spine.Unity;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix {
    [ObjectSystem]
    public class GhostShipFishComponentAwakeSystem : AwakeSystem<GhostShipFishComponent> {
        public override void Awake(GhostShipFishComponent self) {
            self.Awake();
        }
    }

    public class GhostShipFishComponent : Component {
        public EPlayerPosition pos;
        public long sumGold;

        private Fish fish;
        private long AwardNoticeId;
        public long KillPlayerId;
        private Player player;
        private int pb;
        /// <summary>
        /// 鱼spine加载控制
        /// </summary>
        private BaseSpineFishComponent SpineFishComponent;

        /// <summary>
        /// 炸弹
        /// </summary>
        private GameObject Boom;
        /// <summary>
        /// 死亡掉落道具表现
        /// </summary>
        IList<M_Good_Item> Items;

        public void Awake() {
            fish = GetParent<Fish>();
            Boom = fish.Transform.Find("Boom").gameObject;
            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();
            fish.AddComponent<MultiLockFishComponent>();
            //注册委托事件
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;
            // The ship is drawn with the plain fish sorting order.
            fish.Transform.Find("fish_spine").GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.Fish;
        }

        private void ResetFish() {
            // Stops the swim loop so a reused ship does not keep the sound from its last life.
            MusicSoundComponent.Instance.StopLoopSound("sound_ghostShip_swim");

            //自己初始化数据
            fish.Transform.localScale = Vector3.one;
            SpineFishComponent.Reset();
            SpineFishComponent.InitSpine();
            Boom.SetActive(false);
        }

        /// <summary>
        /// 通知鱼可以游动
        /// </summary>
        private void SpineRun() {
            // 设置动画
            SpineFishComponent.Play("animation", true, 0, 1f);
            fish.EnableCollider(true);
            fish.StartRun();
            MusicSoundComponent.Instance.PlayLoopSound("sound_ghostShip_swim");
        }

        public void GhostShipDie(EPlayerPosition pos, M2C_FishDie info) {
            this.pos = pos;
            this.sumGold = info.SumGold;
            this.AwardNoticeId = info.AwardNoticeId;
            this.KillPlayerId = info.PlayerId;
            pb = info.Pb1B1;
            Items = info.Items;
            // Unlike the other boss, no input or firing is blocked here.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

            fish.Stop();
            SpineFishComponent.Pause();

            fish.StartCoroutine(Play(MessageHelper.Clone(info)));
        }

        /// <summary>
        /// Timeline: the shake and die sound start at 0 s, the explosion shows at 1 s, the branch
        /// is decided at 2.5 s, the ship hides and items drop at 3 s, and the fish is recycled at
        /// 4.5 s.
        /// </summary>
        private IEnumerator Play(M2C_FishDie info) {
            // 震动屏幕
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);

            MusicSoundComponent.Instance.StopLoopSound("sound_ghostShip_swim");
            MusicSoundComponent.Instance.PlaySound("sound_ghostShip_die", 1f);
            ShortcutExtensions.DOShakePosition(fish.Transform, 4f, new Vector3(UnityEngine.Random.Range(15f, 30f), UnityEngine.Random.Range(10f, 20f), 0), UnityEngine.Random.Range(30, 60), 90, false, true);
            yield return new WaitForSeconds(1f);
            MusicSoundComponent.Instance.PlaySound("sound_boss_boom", 1f);
            Boom.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            // A death message with wild fishes starts the ghost-ship game, but only if the killer
            // still holds the seat. With none, the reward goes to the wheel instead.
            if(info.Dragon.WildFishes.count > 0) {
                if(GetPlayerIsLevel() == false) {
                    // The null-conditional call skips the hand-off if the scene has no
                    // InGameGhostShipComponent.
                    Game.Scene.GetComponent<InGameGhostShipComponent>()?.StartPlay(pos, AwardNoticeId, KillPlayerId, MessageHelper.Clone(info), pb, fish.Transform.position, sumGold);
                }
                yield return new WaitForSeconds(0.5f);
                SpineFishComponent.HideFish();
                //结算道具表现
                if(Items.Count > 0) {
                    Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().TransformPosForPool(Boom.transform.position), pos, Items);
                }
            } else {
                yield return new WaitForSeconds(0.5f);
                SpineFishComponent.HideFish();
                //结算道具表现
                if(Items.Count > 0) {
                    Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().TransformPosForPool(Boom.transform.position), pos, Items);
                }
                // This branch plays the boss wheel for whoever now sits at the position, without
                // checking GetPlayerIsLevel.
                Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.GhostShip, AwardNoticeId, KillPlayerId, false);
            }

            yield return new WaitForSeconds(1.5f);
            fish.RecycleFish();

        }


        /// <summary>
        /// 当前玩家是否离开本场游戏
        /// </summary>
        /// <returns></returns>
        public bool GetPlayerIsLevel() {
            // Returns true if the stored player is not working, or if the seat's current account
            // differs from KillPlayerId.
            if(player.PlayerState != EPlayerState.Work) {
                return true;
            }
            if(Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != KillPlayerId) {
                return true;
            }
            return false;
        }
        public override void Dispose() {
            if(IsDisposed) {
                return;
            }

            // Stops the swim loop before the base dispose, so the sound does not outlive the ship.
            MusicSoundComponent.Instance.StopLoopSound("sound_ghostShip_swim");
            base.Dispose();
        }
    }
}
