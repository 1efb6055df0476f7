/*
 * Resolves a range-cannon shot at the target's position without any flight. Play places the bullet
 * on the target and, for the local player, reports the hit. It plays hit effects on the target and
 * on other struck fish, or refunds the shot when the target cannot be hit. After 0.6 s the bullet
 * recycles itself to BulletComponent. ResetBullet stops that timer, hides and parks the bullet,
 * and clears MoveInfo.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Range_BulletAwakeSystem : AwakeSystem<Range_Bullet,UnityEngine.GameObject>
    {
        public override void Awake(Range_Bullet self, UnityEngine.GameObject a)
        {
            self.Awake(a);
        }
    }

    [HideInHierarchy]
    public class Range_Bullet : Entity
    {
        public InfoRangeBulletInfo MoveInfo { get; protected set; }

        private UnityEngine.Transform trans;

        private BulletComponent bulletComponent;

        private FishPrefabManagerComponent fishPrefabManager;

        private FishNetComponent fishNetComponent;

        public UnityEngine.Transform Transform => trans;

        private CoroutineManager coroutineManager;

        private UnityEngine.WaitForSeconds forSeconds;

        private Player player;

        /// <summary>
        /// Counts the extra effects shown in the shuffled branch of PlayHitFish; that branch stops
        /// once the count passes 3.
        /// </summary>
        private int HitCount = 0;

        public void Awake(UnityEngine.GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            fishNetComponent = Game.Scene.GetComponent<FishNetComponent>();
            bulletComponent = Game.Scene.GetComponent<BulletComponent>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            forSeconds = new UnityEngine.WaitForSeconds(0.6f);
        }

        public void ResetBullet()
        {
            coroutineManager.StopAllCoroutines();
            GameObject.SetActive(false);
            trans.localPosition = UnityEngine.Vector3.one  * 5000;
            MoveInfo = null;
        }

        public void Play(InfoRangeBulletInfo bulletInfo)
        {
            GameObject.SetActive(true);

            MoveInfo = bulletInfo;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(bulletInfo.StartPlayerPos);

            trans.localPosition = fishPrefabManager.ConvertBulletLocalPos(MoveInfo.TargetFishPos);

            if(MoveInfo.Target != null && MoveInfo.Target.IsCanHit)
            {
                // Only the local player's shot calls the hit helper, passing the struck fish ids,
                // while the hit animation plays on every client.
                if (!MoveInfo.IsOtherPlayer)
                {
                    FishHelper.LockHitFish_RangeCannon(MoveInfo.Target,MoveInfo.pb,MoveInfo.HitFish_Id);
                }
                MoveInfo.Target.PlayHit();
                PlayHitFish();
            }
            else
            {
                if (!player.InfoInGameUser.IsOtherPlayer)
                {
                    // When the target is gone or cannot be hit, the local player is refunded eight
                    // times pb.
                    player.AddScoreForReturn(MoveInfo.pb * 8);
                }
            }
            coroutineManager.StartCoroutine(DelayRecycle());
        }

        private System.Collections.IEnumerator DelayRecycle()
        {
            yield return forSeconds;
            RecycleBullet();
        }

        public void RecycleBullet()
        {
            bulletComponent.RecycleBullet(this);
        }

        /// <summary>
        /// Reorders the given list in place, walking down from the end and swapping each index i
        /// with a random index below i, then returns that same list.
        /// </summary>
        private System.Collections.Generic.List<Fish> GetSortRandomList(System.Collections.Generic.List<Fish> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                var j = new System.Random().Next(i);
                var temp = list[j];
                list[j] = list[i];
                list[i] = temp;
            }
            return list;
        }

        private void PlayHitFish()
        {
            if (MoveInfo.HitFish != null && MoveInfo.HitFish.Count > 0)
            {
                // With more than four struck fish, effects go to a shuffled subset that skips the
                // target and any dead or hidden fish. HitCount rises after each effect and the
                // loop stops once it exceeds 3.
                if(MoveInfo.HitFish.Count > 4)
                {
                    var list = GetSortRandomList(MoveInfo.HitFish);
                    for (int i = 0; i < list.Count; i++)
                    {
                        Fish fish = list[i];
                        if (fish.IsEffective && fish.IsVisible && fish != MoveInfo.Target)
                        {
                            FishNet_RangBullet net = fishNetComponent.GetRangeBulletFishNet();
                            if(net != null)
                            {
                                net.Play(fish);
                            }
                            HitCount += 1;
                            if (HitCount > 3)
                            {
                                break;
                            }
                        }
                    }
                    return;
                }

                // With four or fewer struck fish, every live and visible fish other than the
                // target gets an effect, provided the pool returns one.
                for (int i = 0; i < MoveInfo.HitFish.Count; i++)
                {
                    Fish fish = MoveInfo.HitFish[i];
                    if (fish.IsEffective && fish.IsVisible && fish != MoveInfo.Target)
                    {
                        FishNet_RangBullet net = fishNetComponent.GetRangeBulletFishNet();
                        if(net != null)
                        {
                            net.Play(fish);
                        }
                    }
                }
            }
        }
    }
}
