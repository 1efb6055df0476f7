/*
 * Handles a large fish whose kill is shown as a floating score and a fish that moves toward the
 * killer's seat. After the forwarded Awake caches the spine and hooks the reset and run events,
 * FishDie stores seat, gold and kill kind, fetches and shows a Score, computes a turn with
 * CalcAngle, and starts the FishDie coroutine. That coroutine starts Move, which keeps the score
 * on boom_coin every frame, tweens the fish toward the seat's target and starts Rotate. After 6.2
 * seconds it pays out coins and recycles the fish, and ResetFish clears the score reference and
 * restores colour and sort order.
 */
using UnityEngine;
using ETModel;
using System.Collections;
using SuperScrollView;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class HugeFishComponentAwakeSystem : AwakeSystem<HugeFishComponent>
    {
        public override void Awake(HugeFishComponent self)
        {
            self.Awake();
        }
    }
    public class HugeFishComponent : Component
    {
        private Player player;
        private long gold;
        private Fish fish;
        private EPlayerPosition pos;
        private Score Score;
        private bool isDieBySpecialFish;
        Transform boom_pos;
        BaseSpineFishComponent SpineFishComponent;
        private Spine.Unity.SkeletonAnimation fish_spine;
        MeshRenderer fish_spine_MeshRender;
        float angle;
        Vector3 RotateDir;

        public void Awake()
        {
            fish = GetParent<Fish>();
            boom_pos = fish.Transform.Find("boom_coin");
            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();
            fish_spine = this.GetParent<Fish>().Transform.Find("fish_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
            fish_spine_MeshRender = fish_spine.gameObject.GetComponent<MeshRenderer>();
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_Lower;

            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;
            fish_spine.Initialize(true);
        }
        void SpineRun()
        {
            fish_spine.Initialize(false);
            SpineFishComponent.Play("animation", true, 0, 1);
            fish.EnableCollider(true);
            fish.StartRun();
        }
        public void ResetFish()
        {
            this.Score = null;
            fish_spine.skeleton.SetColor(Color.white);
            SpineFishComponent.InitSpine();
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_Lower;
        }
        /// <summary>
        /// isDieBySpecialFish only decides which payout call runs at the end; CreateScore shows the
        /// gold value either way.
        /// </summary>
        public void FishDie(EPlayerPosition pos, long gold, bool isDieBySpecialFish = false)
        {
            fish.Stop();
            fish.StopAllCoroutines();
            fish_spine.skeleton.SetColor(Color.white);
            this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            this.pos = pos;
            this.gold = gold;
            this.isDieBySpecialFish = isDieBySpecialFish;
            CreateScore();
            CalcAngle();
            fish.StartCoroutine(FishDie());
        }
        private void CreateScore()
        {
            // The Score is kept in a field so Move can keep repositioning it; ResetFish drops the
            // reference.
            this.Score = Game.Scene.GetComponent<ScoreComponent>().GetScore(FishHelper.GetBigFishScoreType(pos));
            this.Score.Play_Hw(fish.Transform.position, gold, EFishScoreType.BigFish);
        }
        //播放死亡动作 
        IEnumerator FishDie()
        {
            //20191108 鱼的层级需要设置
            fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFishDie_Lower;
            // Timeline from here: die clip at 0.1 s, score follow and a 2.8 s move to the seat's
            // target at 0.7 s, rotation at 2.2 s, payout and recycle at 6.2 s.
            Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(this.boom_pos.position);
            MusicSoundComponent.Instance.PlaySound("sound_hw_continue_addScore");
            yield return new WaitForSeconds(0.1f);
            fish_spine.Initialize(true);
            SpineFishComponent.Play("die", true, 0, 1);
            yield return new WaitForSeconds(0.6f);
            fish.StartCoroutine(Move());
            fish.Transform.DOMove(Game.Scene.GetComponent<FishPrefabManagerComponent>().PlayerFishTarget[pos], 2.8f);
            yield return new WaitForSeconds(1.5f);
            fish.StartCoroutine(Rotate());
            yield return new WaitForSeconds(4f);
            if (isDieBySpecialFish)
            {
                player.GetComponent<ShowCoinAndScoreComponent>().PlaySpecialFish_Hw(FishHelper.GetCoinType(pos), fish.Transform.position, pos);
            }
            else
            {
                player.GetComponent<ShowCoinAndScoreComponent>().PlayNormalFish_Hw(FishHelper.GetCoinType(pos), fish.Transform.position, pos, this.gold);
            }
            this.fish.RecycleFish();
        }
        /// <summary>
        /// Moves the score to boom_coin every frame while the fish travels; like Rotate, it has no
        /// exit of its own.
        /// </summary>
        IEnumerator Move()
        {
            while (true)
            {
                this.Score.UpdatePos(boom_pos.position);
                yield return null;
            }
        }

        /// <summary>
        /// Picks how far and which way to turn so the fish heads for 75 or -105 degrees about z,
        /// whichever lies in its half of the circle. z is first mapped into (-180, 180], and [-15,
        /// 165] is the half centred on 75. For example z 30 gives angle 45 turning forward toward
        /// 75, and z 300 becomes -60, lies outside, and gives 45 turning back toward -105.
        /// </summary>
        void CalcAngle()
        {
            float zangle = this.fish.Transform.localEulerAngles.z > 180 ? this.fish.Transform.localEulerAngles.z - 360 : this.fish.Transform.localEulerAngles.z;
            if (zangle >= -15f && zangle <= 165)
            {
                if (zangle <= 75)
                {
                    angle = 75 - zangle;
                    RotateDir = Vector3.forward;
                }
                else
                {
                    angle = zangle - 75;
                    RotateDir = Vector3.back;
                }
            }
            else
            {
                if (zangle <= -105)
                {
                    angle = -105 - zangle;
                    RotateDir = Vector3.forward;
                }
                else
                {
                    angle = zangle + 105;
                    RotateDir = Vector3.back;
                }
            }
        }
        /// <summary>
        /// Turns at angle/3 degrees per second, so the computed angle takes 3 seconds; 45 degrees
        /// turns at 15 degrees per second.
        /// </summary>
        IEnumerator Rotate()
        {
            while (true)
            {
                fish.Transform.Rotate(RotateDir * Time.deltaTime * (angle / 3));
                yield return null;
            }
        }

    }
}
