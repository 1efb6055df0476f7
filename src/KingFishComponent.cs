/*
 * Drives the king fish's death, which pulls the other caught fish toward it and then pays them
 * out. `KingFishDie` stores the payout data, plays the effect and swaps the background sprite. It
 * starts a looping sound after the die sound and tweens every other fish to a point 100 units from
 * the king. `OnComplete` runs on the scene's `CoroutineManager`. It waits until the tweens finish
 * or 5 seconds pass, then shows coins per fish and adds the total score. Finally it stops the
 * sound and the parent fish's coroutines. `ResetFish` restores the living background when the fish
 * is reused.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;
using UnityEngine.PlayerLoop;
using Component = ETModel.Component;

namespace ETHotfix
{
    [ObjectSystem]
    public class KingFishComponentAwakeSystem: AwakeSystem<KingFishComponent>
    {
        public override void Awake(KingFishComponent self)
        {
            self.Awake();
        }
    }
    public class KingFishComponent : Component
    {
        GameObject bg;
        GameObject bg_die;
        ParticleSystem effect;
        AudioSource audioSource;

        EPlayerPosition pos;
        /// <summary>
        /// `sumGold`, `KillPlayerId`, `pb` and `pos` are set by `KingFishDie` and read later by
        /// `OnComplete`.
        /// </summary>
        long sumGold;
        /// <summary>
        /// Counts fish whose pull tween completed or that had no `FishInfo`. It is compared with
        /// `fishes.Count - 1`, because the king's own entry is skipped without being counted.
        /// </summary>
        int finishedCount;
        long KillPlayerId;
        int pb;
        /// <summary>
        /// Set false when `CutDown` starts and true after 5000 ms. It lets `OnComplete` stop
        /// waiting even if some tweens never finish.
        /// </summary>
        bool isCompelete;

        public void Awake()
        {
            Fish fish = GetParent<Fish>();
            bg = fish.Transform.Find("BlackSprite").gameObject;
            bg_die = fish.Transform.Find("BlackSprite (1)").gameObject;
            effect = fish.Transform.Find("sss_nw_fx").GetComponent<ParticleSystem>();
            bg.SetActive(true);
            bg_die.SetActive(false);
            // The sound is looped and does not play on awake. `PlaySound` starts it once the die
            // sound has had time to play.
            audioSource = GameObject.AddComponent<AudioSource>();
            audioSource.loop = true;
            audioSource.playOnAwake = false;
            audioSource.clip = MusicSoundComponent.Instance.GetAudioClip("sound_king_continue");
           
            
            // Removing the handler before adding it keeps `ResetFish` from being subscribed twice.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            
            
            fish.AddComponent<BaseFishComponent_Brid>();

            bg.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            bg_die.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.KingFish_PanZi;
        }

        public void ResetFish()
        {
            bg.SetActive(true);
            bg_die.SetActive(false);
        }

        public void KingFishDie(EPlayerPosition pos, List<SpecialFishInfo> fishes, long sumGold, long AwardNoticeId, long KillPlayerId, int pb)
        {
            this.pos = pos;
            this.sumGold = sumGold;
            this.KillPlayerId = KillPlayerId;
            this.pb = pb;
            effect?.Play();
            GetParent<Fish>().StartCoroutine(PlaySound());
            bg.SetActive(false);
            bg_die.SetActive(true);
            // Reset before the loop, because tween callbacks and null entries increment it.
            finishedCount = 0;

            Vector3 target;
            Fish fish = GetParent<Fish>();
            Transform kingfish = fish.Transform;
            foreach (var item in fishes)
            {
                item.fish.Stop();
                item.fish.BaseFishComponent.FishRotation();
                if (item.fish.FishInfo == null)
                {
                    // An entry without `FishInfo` gets no tween, so it counts as finished right
                    // away.
                    finishedCount++;
                    continue;
                }

                if (item.fish.FishInfo.FishInstanceID == fish.FishInfo.FishInstanceID)
                {
                    continue;
                }

                // Keeps the fish's own z and places it 100 units from the king, toward the fish.
                // For example, king at (0,0) and fish at (300,400) give direction (0.6,0.8), so
                // the target is (60,80).
                target = new Vector3(kingfish.localPosition.x, kingfish.localPosition.y,item.fish.Transform.localPosition.z) + (new Vector3(item.fish.Transform.localPosition.x, item.fish.Transform.localPosition.y) - new Vector3(kingfish.localPosition.x, kingfish.localPosition.y)).normalized * 100;

                if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
                {
                    item.fish.BaseFishComponent?.BossKillFishDie();
                }

                // `SetSpeedBased` makes 200 a speed in units per second, not a duration, so fish
                // farther away take longer to arrive.
                var speedFish = item.fish.Transform.DOLocalMove(target, 200f).SetSpeedBased();
                speedFish.onComplete = () => {
                    finishedCount++;
                    MusicSoundComponent.Instance.PlaySound("sound_king_intake", 1f);
                };
            }
            Game.Scene.GetComponent<FishComponent>().CoroutineManager.StartCoroutine(OnComplete(fishes));
        }

        async ETVoid CutDown()
        {
            isCompelete = false;
            await ETModel.TimerComponent.Instance.WaitAsync(5000);
            isCompelete = true;
        }

        IEnumerator OnComplete(List<SpecialFishInfo> fishes)
        {
            CutDown().Coroutine();
            do
            {
                yield return null;
            }
            while (finishedCount < fishes.Count - 1 && !isCompelete);
            yield return new WaitForSeconds(1f);
            foreach (var item in fishes)
            {
                // One fish is paid out per frame. Entries without `FishInfo` are skipped and get
                // no coins.
                yield return null;
                if (item.fish.FishInfo != null)
                {
                    Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).GetComponent<ShowCoinAndScoreComponent>().PlayForBossKillFish(FishHelper.GetCoinType(KillPlayerId), item.fish.Transform.position, this.pos, item.gold, item.fish.FishInfo.FishBase.coinNum, pb, ECoinFromType.SpeacialBrid);
                    item.fish.ImmediateDie();
                }
                
            }

            // Only the display type of the total score differs between the two game modes.
            if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
            {
                Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).GetComponent<ShowCoinAndScoreComponent>().AddScore(pos, sumGold, pb, KillPlayerId, ECoinShowType.zhuanpan);
            }
            else
            {
                Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).GetComponent<ShowCoinAndScoreComponent>().AddScore(pos, sumGold, pb, KillPlayerId, ECoinShowType.jinbzhu);
            }

            yield return new WaitForSeconds(0.4f);
            audioSource?.Stop();

            yield return new WaitForSeconds(1.5f);
            // Stops every coroutine on the parent fish, including `PlaySound` if it is still
            // waiting. `OnComplete` itself runs on the `CoroutineManager`.
            GetParent<Fish>().StopAllCoroutines();
        }

        IEnumerator PlaySound()
        {

            // Waits for the seconds returned by `PlayDieSound` plus one frame. Mute is copied from
            // the global setting only at this point.
            yield return new WaitForSeconds(GetParent<Fish>().PlayDieSound());
            yield return null;
            audioSource.mute = MusicSoundComponent.Instance.SoundMute;
            audioSource.Play();
        }
    }

    /// <summary>
    /// Pairs a caught fish with the gold shown for it during the king fish payout.
    /// </summary>
    public class SpecialFishInfo
    {
        public Fish fish;
        public long gold;
    }
}
