/*
 * Plays a coin-shower prize effect for one seat. Awake instantiates a UI prefab, attaches a
 * coroutine runner, and caches the prefab and config services. Play stores the score, seat, ids
 * and multiplier, shows the object and starts _CreateJiXieNiaoCoin. That coroutine values the
 * given fish ids, draws random fish ids until the running total would reach the final score,
 * waits, then passes only the random ids to CreateCoin. PlayJiXieNiaoOver passes an amount to the
 * seat's FishAwardComponent together with the ids stored by Play, and hides the object.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameBigPrizeComponentAwakeSystem : AwakeSystem<InGameBigPrizeComponent>
    {
        public override void Awake(InGameBigPrizeComponent self)
        {
            self.Awake();
        }
    }

    public class InGameBigPrizeComponent : Component
    {
        public void Awake()
        {
            // The asset is cast with `as`, so anything that is not a GameObject arrives here as
            // null.
            GameObject Res = ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishInGameBossUIName, "ui_ingame_prize") as GameObject;
            GameObject = GameObject.Instantiate(Res);
            GameObject.AddComponent<ComponentView>().Component = this;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
        }

        /// <summary>
        /// Seat, final score and ids written by Play and read later by the coin and completion
        /// steps.
        /// </summary>
        private EPlayerPosition pos;
        private long sumGold;
        private long AwardNoticeId;
        private long KillPlayerId;

        public CoroutineManager CoroutineManager
        {
            get;
            private set;
        }

        private FishPrefabManagerComponent fishPrefabManager;
        private GameConfigComponent configComponent;
        private Player player;
        /// <summary>
        /// Bet multiplier; every coin value in this class is pb times a config rate.
        /// </summary>
        private int pb;
        public void Play(long finalscore, EPlayerPosition pos, EDie_FishType type, long AwardNoticeId, long KillPlayerId, int pb, List<int> fishids = null)
        {
            this.pos = pos;
            this.sumGold = finalscore;

            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;

            this.pb = pb;

            // The seat's player is looked up once per Play, and CreateCoin spawns coins through
            // it.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

            GameObject.SetActive(true);

             PlayForJiXieNiao(fishids);
        }

        public void PlayForJiXieNiao(List<int> fishids)
        {
             CoroutineManager.StartCoroutine(_CreateJiXieNiaoCoin(fishids, sumGold));
        }

        public void PlayJiXieNiaoOver(long Gold, long awardNotice, long playerId)
        {
            // The notice and killer ids passed on are the ones stored by the last Play call.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(Gold, EDie_FishType.JiXieNiao, AwardNoticeId, KillPlayerId, false);
            GameObject.SetActive(false);
        }

        public void CreateCoin(List<int> fishes)
        {
            for (int i = 0; i < fishes.Count; i++)
            {
                FishCoinConfig fishCoinConfig = (FishCoinConfig)configComponent.Get(typeof(FishCoinConfig), fishes[i]);
                Vector3 srcPos = fishPrefabManager.GetRandomCoinPos();
                Vector3 playpos = fishPrefabManager.PlayerCoinTarget[pos];
                // Each coin batch is worth pb * rate, e.g. pb 10 and rate 20 give 200, and flies
                // from a random point to this seat's coin target.
                player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(srcPos, playpos, pb * fishCoinConfig.rate, fishCoinConfig.coinNum, FishHelper.GetCoinType(KillPlayerId), pb, ECoinFromType.SpeacialBrid);
            }

          
        }

        public IEnumerator _CreateJiXieNiaoCoin(List<int> fishes, long sumGold)
        {
            // The supplied fish are counted first, so the random ids only fill the gap between
            // their value and sumGold.
            List<long> scores = GetScoreFromFish(fishes);
            long finishedGold = 0;
            for (int i = 0; i < scores.Count; i++)
            {
                finishedGold += scores[i];
            }

            List<int> fishids = new List<int>();

            // At most 30 ids are drawn; the integer Random.Range excludes its upper bound, so ids
            // run from 5 to 18. The id that would reach sumGold is not added: with sumGold 1000,
            // pb 10 and 400 already counted, rate-20 draws add 200 each, giving 600 and 800, and
            // the third reaches 1000 and stops the loop.
            for (int i = 0; i < 30; i++)
            {
                int fishid = Random.Range(5, 19); 
                 FishCoinConfig fishConfig = (FishCoinConfig)configComponent.Get(typeof(FishCoinConfig), fishid);

                finishedGold += fishConfig.rate*pb;
                if(finishedGold>=sumGold)
                {
                    break;
                }

                fishids.Add(fishid);
            }

            // Coins start 3.5 seconds after Play.
            yield return new WaitForSeconds(3.5f);
            CreateCoin(fishids);
        }

        public List<long> GetScoreFromFish(List<int> fishes)
        {
            List<long> scores = new List<long>();
            // A null list yields an empty result, and ids with no FishCoinConfig are skipped.
            for (int i = 0; fishes != null && i < fishes.Count; i++)
            {
                FishCoinConfig fishCoinConfig = (FishCoinConfig)configComponent.Get(typeof(FishCoinConfig), fishes[i]);
                if (fishCoinConfig != null)
                {
                    scores.Add(pb * fishCoinConfig.rate);
                }
            }

            return scores;
        }

        public void Reset()
        {

        }
    }
}
