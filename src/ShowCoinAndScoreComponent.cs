/*
 * Shows the coin and score animations for one player when fish die, and adds the won gold to that
 * player's score after a delay. The public entry points each pick a target: the seat's coin
 * target, the seat's turntable target, or an explicit point. Play then shows a floating score and
 * starts a coroutine that spawns pooled coins in a configured pattern flying toward that target.
 * AddScore and the _Hw methods hold back the player.AddScore call on cached WaitForSeconds so the
 * credit lands late in the animation. Awake must run first because it caches the parent Player,
 * the coroutine runner and the prefab manager, and Dispose stops every pending coroutine, so a
 * delayed credit not yet made is dropped.
 */
using System;
using UnityEngine;
using ETModel;
using System.Collections;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class ShowCoinAndScoreComponentAwakeSystem : AwakeSystem<ShowCoinAndScoreComponent>
    {
        public override void Awake(ShowCoinAndScoreComponent self)
        {
            self.Awake();
        }
    }

    public class ShowCoinAndScoreComponent : Component
    {
        private Player player;
        private CoroutineManager coroutineManager;
        private CoinShowComponent coinShowComponent;
        /// <summary>
        /// Cached waits reused by every coroutine: 2.9 s for DelayAddScore and 2.3 s for
        /// AddScore_Hw.
        /// </summary>
        private WaitForSeconds forSeconds;
        private WaitForSeconds forSeconds_Hw;
        private FishPrefabManagerComponent fishPrefabManager;
        public void Awake()
        {
            player = GetParent<Player>();
            // Every coroutine of this component runs on this added runner, which is why Dispose
            // can cancel them all through it.
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            forSeconds = new WaitForSeconds(2.9f);
            forSeconds_Hw = new WaitForSeconds(2.3f);
        }

        /// <summary>
        /// Sends one coin to the seat's coin target and credits gold 2.3 s later; unlike Play it
        /// shows no floating score.
        /// </summary>
        public void PlayNormalFish_Hw(ECoinType coinType,Vector3 from,EPlayerPosition pos, long gold)
        {
            CreateCoin_Hw(coinType, from, fishPrefabManager.PlayerCoinTarget[pos], ECoinFromType.Hw_Normal);
            coroutineManager.StartCoroutine(AddScore_Hw(gold));
        }

        /// <summary>
        /// Only animates a coin to the seat's turntable target; no score is credited here.
        /// </summary>
        public void PlaySpecialFish_Hw(ECoinType coinType, Vector3 from, EPlayerPosition pos)
        {
            CreateCoin_Hw(coinType, from, fishPrefabManager.PlayerZhuanPanTarget[pos]);
        }


        private void CreateCoin_Hw(ECoinType coinType, Vector3 startPos, Vector3 target, ECoinFromType fromType = ECoinFromType.None)
        {
            Game.Scene.GetComponent<CoinComponent>().GetCoin(coinType).Play_Hw(startPos, target, fromType);
        }

        private IEnumerator AddScore_Hw(long gold)
        {
            yield return forSeconds_Hw;
            player.AddScore(gold);
        }

        //播放普通鱼的分值
        public void PlayForNormalFish(ECoinType coinType, Vector3 from, EPlayerPosition pos, long gold, int num, int pb, ECoinShowType eCoinShowType,EDie_FishType fishType = EDie_FishType.Normal)
        {
            Play(coinType, from, gold, num, fishPrefabManager.PlayerCoinTarget[pos], pb, ECoinFromType.None);
            // The player's own account id is passed as KillPlayerId.
            AddScore(pos, gold, pb, player.InfoInGameUser.PlayerData.AccountID ,eCoinShowType, fishType);
        }
        //播放BOSS鱼掉落的分值
        public void PlayForBossFish(Vector3 from, Vector3 to, long gold, int num, ECoinType coinType, int pb, ECoinFromType fromType = ECoinFromType.SpeacialBrid)
        {
            Play(coinType, from, gold, num, to, pb, fromType);
        }

        //播放BOSS死掉播放鱼掉落的分值
        public void PlayForBossKillFish(ECoinType coinType, Vector3 from, EPlayerPosition pos, long gold, int num, int pb, ECoinFromType fromType = ECoinFromType.None)
        {
            Play(coinType, from, gold, num, fishPrefabManager.PlayerCoinTarget[pos], pb, fromType);
        }

        //播放
        public void Play(ECoinType coinType, Vector3 from, long gold, int num, Vector3 target,int pb,ECoinFromType fromType = ECoinFromType.None)
        {
            // The score appears at once, while CoinPlay holds the coins back 1.1 s or 1.6 s
            // depending on fromType.
            CreateScore(coinType, from, gold, pb, fromType);
            CreateCoin(num, coinType, from, target, fromType);
        }


        //加分
        public void AddScore(EPlayerPosition pos, long gold, int pb,long KillPlayerId,ECoinShowType eCoinShowType,EDie_FishType fishType = EDie_FishType.Normal)
        {
            // Only jinbzhu, the two duandai ribbons and zhuanpan credit score; any other show type
            // adds nothing here.
            if (eCoinShowType == ECoinShowType.jinbzhu)
            {
                coroutineManager.StartCoroutine(DelayAddScore(gold, eCoinShowType, pb, pos));
            }
            else if(eCoinShowType == ECoinShowType.duandai_red || eCoinShowType == ECoinShowType.duandai_purprle)
            {
                player.GetComponent<FishAwardComponent>().PlayRibbon(gold, KillPlayerId, eCoinShowType);
                    coroutineManager.StartCoroutine(DelayAddScore(gold, eCoinShowType, pb, pos));
            }
            else if (eCoinShowType == ECoinShowType.zhuanpan)
            {
                player.GetComponent<FishAwardComponent>().PlayNormalZhuanPan(gold, fishType, 0, player.InfoInGameUser.PlayerData.AccountID);
                coroutineManager.StartCoroutine(DelayAddScore(gold, eCoinShowType, pb, pos));
            }
        }

        public IEnumerator DelayAddScore(long gold, ECoinShowType coinShowType,int pb,EPlayerPosition pos)
        {
            yield return forSeconds;
            // Only jinbzhu also pushes an entry onto the cannon's coin show before the score is
            // added.
            if (coinShowType == ECoinShowType.jinbzhu)
            {
                AddCoinShowItem(new CoinShowItemInfo()
                {
                    score = gold,
                    pb = pb,
                    pos = pos
                });
            }
            player.AddScore(gold);
        }

        //增加CoinShow里的一项
        private void AddCoinShowItem(CoinShowItemInfo info)
        {
            // Looked up once through the cannon at the player's position, then reused on later
            // calls.
            if (coinShowComponent == null)
            {
                coinShowComponent = Game.Scene.GetComponent<InGameCannonComponent>().
                    GetInGameCannon(player.PlayerPosition).GetComponent<CoinShowComponent>();
            }
            coinShowComponent.AddCoinShowItem(info);
        }

        //播放分值
        public void CreateScore(ECoinType coinType,Vector3 from, long gold, int pb, ECoinFromType fromType)
        {
            // Any coin type other than silver uses the gold score style.
            EScoreType eScoreType = coinType == ECoinType.silver ? EScoreType.silver : EScoreType.gold;
            Score score = Game.Scene.GetComponent<ScoreComponent>().GetScore(eScoreType);
            // Only None uses the normal display with pb; every other from type uses the boss
            // display, which ignores pb.
            if(fromType == ECoinFromType.None)
                score.Play(from, gold, pb);
            else
                score.PlayForBoss(from, gold);
        }

        //播放金币
        public void CreateCoin(int coinNum,ECoinType coinType, Vector3 startPos, Vector3 target, ECoinFromType fromType = ECoinFromType.None)
        {
            coroutineManager.StartCoroutine(CoinPlay(coinNum, coinType, startPos,target, fromType));
        }


        private IEnumerator CoinPlay(int coinNum,ECoinType coinType, Vector3 startPos, Vector3 target,  ECoinFromType fromType)
        {
            // The start point is moved into CoinPool local space so the integer offsets from
            // config apply in pool units; TansfromWorld converts each coin back before it plays.
            startPos = fishPrefabManager.CoinPool.InverseTransformPoint(startPos);
            CreateCoinInfo info = Game.Scene.GetComponent<FishConfigComponent>().GetCreateCoinInfo(coinNum);

            // No layout configured for this coin count means no coins are spawned.
            if (info == null)
                yield break;
            // One layout is chosen at random; OffsetX and OffsetY are indexed in parallel, so each
            // layout needs at least coinNum entries.
            int rdmIndex = UnityEngine.Random.Range(0, info.OffsetX.Count);
            List<int> offsetX = info.OffsetX[rdmIndex];
            List<int> offsetY = info.OffsetY[rdmIndex];

            List<Vector3> offset = new List<Vector3>();
            for (int i = 0; i < offsetX.Count; i++)
            {
                offset.Add(new Vector3(offsetX[i], offsetY[i], 0));
            }

            if (fromType == ECoinFromType.None)
            {
                // Normal kills spawn one coin per step, info.Time / 30 seconds apart; for example
                // Time 3 gives 0.1 s between coins.
                yield return new WaitForSeconds(1.1f);
                for (int i = 0; i < coinNum; i++)
                {
                    Coin coin = Game.Scene.GetComponent<CoinComponent>().GetCoin(coinType);
                    Vector3 startValue = startPos + offset[i];
                    coin.Play(TansfromWorld(startValue), target, fromType);
                    yield return new WaitForSeconds(info.Time / 30);
                }
            }
            else
            {
               
                // Other sources spawn two coins per step about 1/30 s apart, so coinNum 5 releases
                // 0 and 1, then 2 and 3, then 4 alone.
                yield return new WaitForSeconds(1.6f);
                for (int i = 0; i < coinNum; i++)
                {
                    Coin coin = Game.Scene.GetComponent<CoinComponent>().GetCoin(coinType);
                    Vector3 startValue = startPos + offset[i];
                    coin.Play(TansfromWorld(startValue), target, fromType);

                    // This increment plus the loop's own advances two coins per pass; the check
                    // below covers an odd last coin.
                    i++;

                    if (i < coinNum)
                    {
                        Coin coinTwo = Game.Scene.GetComponent<CoinComponent>().GetCoin(coinType);
                        Vector3 startValueTwo = startPos + offset[i];
                        coinTwo.Play(TansfromWorld(startValueTwo), target, fromType);
                    }
                    yield return new WaitForSeconds(0.0333333344f);
                }
            }
        }


        private Vector3 TansfromWorld(Vector3 pos)
        {
            return fishPrefabManager.CoinPool.TransformPoint(pos);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Cancels pending coin bursts and delayed score credits.
            coroutineManager.StopAllCoroutines();
            coroutineManager = null;
            coinShowComponent = null;
        }
    }
}
