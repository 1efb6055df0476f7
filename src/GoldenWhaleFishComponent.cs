/*
 * Drives a whale boss fish from spawn to payout. The AwakeSystem forwards the framework's Awake,
 * which caches the spine, renderer and burst anchor and hooks the fish's reset and run events, and
 * SpineRun loops the single clip and starts movement. FishDie stores the payout data and runs a
 * timed sequence that shakes the fish, bursts coins and hides the body. It then hands the gold,
 * award notice id, killer id and pb to the seat player's FishAwardComponent before recycling,
 * while ResetFish restores visibility, colour and sort order for reuse.
 */
using UnityEngine;
using ETModel;
using System.Collections;
using SuperScrollView;
using DG.Tweening;


namespace ETHotfix
{
    [ObjectSystem]
    public class GoldenWhaleFishComponentAwakeSystem : AwakeSystem<GoldenWhaleFishComponent>
    {
        public override void Awake(GoldenWhaleFishComponent self)
        {
            self.Awake();
        }
    }
    public class GoldenWhaleFishComponent : Component
    {
        public Fish fish;
        private int pb;
        private long gold;
        private Player player;
        private long AwardNoticeId;
        private long KillPlayerId;
        Transform boom_pos;
        BaseSpineFishComponent SpineFishComponent;
        private Spine.Unity.SkeletonAnimation fish_spine;
        MeshRenderer fish_spine_MeshRender;
        public void Awake()
        {
            fish = GetParent<Fish>();
            boom_pos = fish.Transform.Find("boom_coin");
            SpineFishComponent= fish.AddComponent<BaseSpineFishComponent>();
            fish_spine = this.GetParent<Fish>().Transform.Find("fish_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
            fish_spine_MeshRender = fish_spine.gameObject.GetComponent<MeshRenderer>();
            // Base sort order for the live whale; FishDie raises it to the die band and ResetFish
            // puts it back.
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_Lower+1;
            fish.AddComponent<MultiLockFishComponent>();

            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;
            fish_spine.Initialize(true);
        }
        public void ResetFish()
        {
            fish_spine.gameObject.SetActive(true);
            fish_spine.skeleton.SetColor(Color.white);
            SpineFishComponent.InitSpine();
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_Lower+1;
        }
        void SpineRun()
        {
            SpineFishComponent.Play("animation", true, 0, 1);
            fish.EnableCollider(true);
            fish.StartRun();
        }
        public void FishDie(EPlayerPosition pos, long gold, int pb, long AwardNoticeId, long KillPlayerId)
        {
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFishDie_Lower + 1;
            fish.Stop();
            // Clears any coroutine running on the fish so only the death sequence drives it from
            // here.
            fish.StopAllCoroutines();
            fish_spine.skeleton.SetColor(Color.white);
            SpineFishComponent.Pause();
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            this.pb = pb;
            this.gold = gold;
            this.KillPlayerId = KillPlayerId;
            this.AwardNoticeId = AwardNoticeId;
            fish.StartCoroutine(FishDie());
        }
        IEnumerator FishDie()
        {
            // Shakes along the fish's own up direction flattened to the screen plane; for a fish
            // rotated 90 degrees about z the up vector becomes (-1, 0, 0), giving a 15-unit
            // horizontal shake.
            Vector3 vector3 = (fish.Transform.localRotation * Vector3.up).normalized;
            vector3.z = 0;
            fish.Transform.DOShakePosition(2.1f, vector3 * 15, 20, 5);
            // Timeline: coin bursts at 1.6 s while the 2.1 s shake is still running, body hidden
            // at 2.1 s and the award wheel started at 3.6 s.
            yield return new WaitForSeconds(1.6f);
            PlayBoom();
            yield return new WaitForSeconds(0.5f);
            fish_spine.gameObject.SetActive(false);
            yield return new WaitForSeconds(1.5f);
            this.player.GetComponent<FishAwardComponent>().PlayBigZhuanPan_Hw(gold, EDie_FishType_Hw.GoldenWhale, AwardNoticeId, KillPlayerId, pb);
            fish.RecycleFish();

        }
        /// <summary>
        /// One coin burst per child of boom_coin, followed by one camera shake and one boom sound.
        /// </summary>
        void PlayBoom()
        {
            for (int i = 0; i < boom_pos.childCount; i++)
            {
                Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.GetChild(i).position);
            }
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die,0.8f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom");
        }
    }
}
