/*
 * Runs one boss fish on the client from its swimming until its death. Awake finds the explosion
 * object and the spine skeleton, adds the spine and multi-lock helpers, pins the lock points and
 * colliders to bones, and hooks ResetFish and SpineRun onto the fish's delegates. SpineRun starts
 * the looping swim and routes spine events to camera shake and sounds. BaWangLongDie stores the
 * kill data, blocks the local player's firing and input, and starts Play. Play runs the death
 * show, then either hands the reward to InGameBaWangLongComponent or gives control back, and
 * recycles the fish on both paths.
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
    public class BaWangLongFishComponentAwakeSystem : AwakeSystem<BaWangLongFishComponent> {
        public override void Awake(BaWangLongFishComponent self) {
            self.Awake();
        }
    }

    public class BaWangLongFishComponent : Component {

        public EPlayerPosition pos;
        public long sumGold;

        private Fish fish;
        private SkeletonAnimation fish_spine;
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
        /// 主相机
        /// </summary>
        Camera mainCamera;
        /// <summary>
        /// 死亡掉落道具表现
        /// </summary>
        IList<M_Good_Item> Items;


        public void Awake() {
            mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
            fish = GetParent<Fish>();
            Boom = fish.Transform.Find("Boom").gameObject;
            fish_spine = GetParent<Fish>().Transform.Find("fish_spine").GetComponent<SkeletonAnimation>();
            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();
            fish.AddComponent<MultiLockFishComponent>();

            //注册委托事件
            SetBones();
            // Removing the handler before adding it leaves ResetFish attached only once to this
            // delegate, even if Awake has attached it before.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;
            // Draws this skeleton with the high spine-fish order instead of the plain fish order.
            fish_spine.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFish_High;
        }

        /// <summary>
        /// Reached through fish._ResetFish. It restores the scale, resets and reloads the spine
        /// state, and hides the explosion, so a reused fish does not show it again.
        /// </summary>
        private void ResetFish() {
            //自己初始化数据
            fish.Transform.localScale = Vector3.one;
            SpineFishComponent.Reset();
            SpineFishComponent.InitSpine();
            Boom.SetActive(false);
        }
        /// <summary>
        /// 设置使用骨骼
        /// </summary>
        private void SetBones() {
            // Three bones are used in the same pattern: the top, mid and bottom lock points and
            // the colliders ending in nothing, _1 and _2 follow Qugan_Z5, Qugan_Z17 and Qugan_Z9.
            // Each lock collider mirrors its plain collider.
            fish.Transform.Find("lock_top").GetComponent<BoneFollower>().SetBone("Qugan_Z5");
            fish.Transform.Find("lock_mid").GetComponent<BoneFollower>().SetBone("Qugan_Z17");
            fish.Transform.Find("lock_bottom").GetComponent<BoneFollower>().SetBone("Qugan_Z9");
            fish.Transform.Find("collider").GetComponent<BoneFollower>().SetBone("Qugan_Z5");
            fish.Transform.Find("collider_1").GetComponent<BoneFollower>().SetBone("Qugan_Z17");
            fish.Transform.Find("collider_2").GetComponent<BoneFollower>().SetBone("Qugan_Z9");
            fish.Transform.Find("collider_lock").GetComponent<BoneFollower>().SetBone("Qugan_Z5");
            fish.Transform.Find("collider_lock_1").GetComponent<BoneFollower>().SetBone("Qugan_Z17");
            fish.Transform.Find("collider_lock_2").GetComponent<BoneFollower>().SetBone("Qugan_Z9");
        }

        public void OnSwimStateEvent(TrackEntry track, Spine.Event _event) {
            // Events are ignored unless the current track is "swim" and the fish can still be hit.
            // Each check below is independent, so one event string can set off more than one
            // sound.
            if(track.Animation.Name == "swim" && fish.IsCanHit) {
                if(_event.Data.Name == "event_shake") {
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Move, 0.8f);
                }
                if(_event.String.Contains("Trex_Armo_step")) {
                    MusicSoundComponent.Instance.PlaySound("sound_bwl_step", 1f);
                }
                if(_event.String.Contains("Trex_Roar")) {
                    MusicSoundComponent.Instance.PlaySound("sound_bwl_roar", 1f);
                }
                if(_event.String.Contains("Trex_jet_boost")) {
                    MusicSoundComponent.Instance.PlaySound("sound_bwl_boost", 1f);
                }
                if(_event.String.Contains("Trex_jet_loop")) {
                    // The fly sound starts as a stoppable sound. It stops here only on the land
                    // event, and Play also stops it at death.
                    MusicSoundComponent.Instance.PlayCanStopSound("sound_bwl_fly", 1f);
                }
                if(_event.String.Contains("Trex_jet_land")) {
                    MusicSoundComponent.Instance.StopCanStopSound("sound_bwl_fly");
                    MusicSoundComponent.Instance.PlaySound("sound_bwl_land", 1f);
                }
                if(_event.String.Contains("Trex_Bite")) {
                    MusicSoundComponent.Instance.PlaySound("sound_bwl_bite", 1f);
                }
            }
        }

        /// <summary>
        /// 通知鱼可以游动
        /// </summary>
        private void SpineRun() {
            // 设置动画
            SpineFishComponent.Play("swim", true, 0, 1f);
            fish.EnableCollider(true);
            fish.StartRun();
            // Unsubscribing before subscribing keeps a single OnSwimStateEvent handler when
            // SpineRun runs again for a reused fish.
            fish_spine.AnimationState.Event -= OnSwimStateEvent;
            fish_spine.AnimationState.Event += OnSwimStateEvent;
        }

        /// <summary>
        /// The stored fields are read later by Play and GetPlayerIsLevel. The player is looked up
        /// once here by seat position.
        /// </summary>
        public void BaWangLongDie(EPlayerPosition pos, M2C_FishDie info) {
            this.pos = pos;
            this.sumGold = info.SumGold;
            this.AwardNoticeId = info.AwardNoticeId;
            this.KillPlayerId = info.PlayerId;
            pb = info.Pb1B1;
            Items = info.Items;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            // 屏蔽自己输入
            if(!player.InfoInGameUser.IsOtherPlayer) {
                // 关闭射击
                player.SetFireEnable(false);
                // 关闭自己输入
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);
            }
            // The boss block flag is set for local and remote players alike. Play clears it only
            // on the branch that does not hand off to InGameBaWangLongComponent.
            player.InfoInGameUser.isBossGameBlockState = true;
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(true);
            fish.Stop();
            SpineFishComponent.Pause();
            // The death sequence runs as a coroutine on the fish itself, after movement and
            // animation have been frozen.
            fish.StartCoroutine(Play(MessageHelper.Clone(info)));
        }

        /// <summary>
        /// Timeline: the shake and die sound start at 0 s, the explosion shows at 1 s, the fish
        /// hides and items drop at 3 s, and the hand-off or restore happens at 4.5 s, just before
        /// recycling.
        /// </summary>
        private IEnumerator Play(M2C_FishDie info) {
            // 震动屏幕
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
            MusicSoundComponent.Instance.StopCanStopSound("sound_bwl_fly");
            MusicSoundComponent.Instance.PlaySound("sound_bwl_diie", 1f);
            // Shakes for 4 seconds with a random strength of 15–30 on x and 10–20 on y. The
            // integer Random.Range(30, 60) gives a vibrato of 30 to 59, with randomness 90.
            ShortcutExtensions.DOShakePosition(fish.Transform, 4f, new Vector3(UnityEngine.Random.Range(15f, 30f), UnityEngine.Random.Range(10f, 20f), 0), UnityEngine.Random.Range(30, 60), 90, false, true);
            yield return new WaitForSeconds(1f);
            MusicSoundComponent.Instance.PlaySound("sound_boss_boom", 1f);
            Boom.SetActive(true);
            yield return new WaitForSeconds(2f);
            SpineFishComponent.HideFish();
            //结算道具表现

            if(Items.Count > 0) {
                // The items spawn from the explosion's position, converted by TransformPosForPool.
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().TransformPosForPool(Boom.transform.position), pos, Items);
            }
            yield return new WaitForSeconds(1.5f);
            // False means the killer still holds the seat and is working, so the bonus game starts
            // for them.
            if(GetPlayerIsLevel() == false) {
                Game.Scene.GetComponent<InGameBaWangLongComponent>().StartPlay(sumGold, pos, AwardNoticeId, KillPlayerId, MessageHelper.Clone(info), pb);
            } else {
                if(!player.InfoInGameUser.IsOtherPlayer) {
                    // 打开射击
                    player.SetFireEnable(true);
                    // 打开自己输入
                    Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(false);
                }
                player.InfoInGameUser.isBossGameBlockState = false;
                // The fire effect is switched off only if the player is not also under the general
                // block state.
                if(!player.InfoInGameUser.isBlockState) {
                    Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(false);
                }
            }
            fish.RecycleFish();
        }

        /// <summary>
        /// 当前玩家是否离开本场游戏
        /// </summary>
        /// <returns></returns>
        public bool GetPlayerIsLevel() {
            // Returns true if the stored player is no longer working. It also returns true if the
            // player now at this seat has an account other than KillPlayerId, for example after
            // someone else took the seat.
            if(player.PlayerState != EPlayerState.Work) {
                return true;
            }
            if(Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != KillPlayerId) {
                return true;
            }
            return false;
        }
    }
}
