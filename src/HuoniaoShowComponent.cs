/*
 * Runs the fire-bird effect on one cannon. The awake and change systems call Awake once, to find
 * and layer its child objects, and Init on each change, to hide them. ShowHuoNiao shows the charge
 * visual, and for the local player it sends a hit request whose fish set depends on the seat. When
 * the death notice arrives, PlayHuoNiaoGong stores the total and per-fish gold, and DelayFire
 * launches the bullet and resets the counter. AddScore raises the counter, capped at the total.
 * HuoNiaoFinished shows the total and, for a working player, animates it away and passes it to
 * FishAwardComponent.
 */
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class HuoniaoShowComponentAwakeSystem : AwakeSystem<HuoniaoShowComponent>
    {
        public override void Awake(HuoniaoShowComponent self)
        {
            self.Awake();
        }
    }
    [ObjectSystem]
    public class HuoniaoShowComponentChangeSystem : ChangeSystem<HuoniaoShowComponent>
    {
        public override void Change(HuoniaoShowComponent self)
        {
            self.Init();
        }
    }
    [HideInHierarchy]
    public class HuoniaoShowComponent : Component
    {
        private GameObject huoniao;
        private GameObject huoniao_2;
        private Transform startPos;
        private GameObject bg;
        private UILabel label;
        private TweenPosition tweenPosition;
        private TweenScale tweenScale;
        private long score;
        public long AwardNoticeId;
        public long KillPlayerId;
        private long sumScore;
        private Transform trans;
        private ETModel.CoroutineManager coroutineManager;
        private Player player;

        public void Awake()
        {
            // The component creates no object of its own; it takes the "huoniao" child under the
            // parent CannonShow's transform and links it back with a ComponentView.
            GameObject = this.GetParent<CannonShow>().Transform.Find("huoniao").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<ETModel.CoroutineManager>();
            bg = trans.Find("Game/fenshu_ui").gameObject;
            huoniao = trans.Find("Game/hng_yubei").gameObject;
            huoniao_2 = trans.Find("Game/sss_hng_fx_2").gameObject;
            startPos = trans.Find("startpos");
            label = trans.Find("Label").GetComponent<UILabel>();
            tweenPosition = trans.Find("Label").GetComponent<TweenPosition>();
            tweenScale = trans.Find("Label").GetComponent<TweenScale>();
            // When the PlayerComponent reports an inverted view, the label is turned 180 degrees
            // about the z axis.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                label.transform.localEulerAngles = Vector3.forward * 180;
            }

            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(GetParent<CannonShow>().PlayerPosition);
            // The score panel sorts one below CannonUI and the bird effects three above it, so the
            // birds draw over the panel.
            bg.transform.GetComponent<Renderer>().sortingOrder = FishSortOrder.CannonUI - 1;
            for (int i = 0; i < bg.transform.childCount; i++)
            {
                bg.transform.GetChild(i).GetComponent<Renderer>().sortingOrder = FishSortOrder.CannonUI - 1;
            }

            huoniao.transform.Find("sss_hng_fx_1").GetComponent<Renderer>().sortingOrder = FishSortOrder.CannonUI + 3;
            huoniao_2.transform.GetComponent<Renderer>().sortingOrder = FishSortOrder.CannonUI + 3;
        }

        /// <summary>
        /// 初始化火鸟工
        /// </summary>
        public void Init()
        {
            // Turns on the root and hides every part, so the effect starts hidden until
            // ShowHuoNiao or DelayFire turns parts on.
            GameObject.SetActive(true);
            huoniao.SetActive(false);
            huoniao_2.SetActive(false);
            bg.SetActive(false);
            label.gameObject.SetActive(false);
        }

        /// <summary>
        /// 发射火鸟工
        /// </summary>
        public void ShowHuoNiao()
        {
            huoniao.SetActive(true);
            huoniao_2.SetActive(false);
            // Only the local player sends the request; other players' cannons just show the
            // visual.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                RequestHuoniaogong();
            }

            MusicSoundComponent.Instance.PlaySound("sound_huoniaogong");
        }

        public void RequestHuoniaogong()
        {
            var C2M_HitFish = new C2M_HitFish();
            // Main fish and bullet ids are 0; the targets travel only in AuxiliaryFish.
            C2M_HitFish.MainFishId = 0;
            C2M_HitFish.BulletId = 0;
            C2M_HitFish.RoleId = player.InfoInGameUser.PlayerData.AccountID;
            // Seats left_bottom and right_up use one target fish set, and the other two seats use
            // the other.
            if (Game.Scene.GetComponent<PlayerComponent>().SelfPos == EPlayerPosition.left_bottom ||
                Game.Scene.GetComponent<PlayerComponent>().SelfPos == EPlayerPosition.right_up)
            {
                C2M_HitFish.AuxiliaryFish.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsByHuoniaogong_1_3());
            }
            else
            {
                C2M_HitFish.AuxiliaryFish.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsByHuoniaogong_2_4());
            }

            SessionComponent.Instance.Session.Send(C2M_HitFish);
        }

        public void PlayHuoNiaoGong(long sumGold, List<SpecialFishInfo> fishes, long AwardNoticeId, long KillPlayerId)
        {
            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;
            // Stored as the cap for AddScore and the value that HuoNiaoFinished shows and awards.
            sumScore = sumGold;
            foreach (var fishPair in fishes)
            {
                // Listed fish with no BaseCommonFishComponent keep their values unchanged.
                if (fishPair.fish.BaseCommonFishComponent != null)
                {
                    fishPair.fish.BaseCommonFishComponent.Gold = fishPair.gold;
                    fishPair.fish.SetCommonBulletHitState(false);
                }
            }

            coroutineManager.StartCoroutine(DelayFire());
        }

        /// <summary>
        /// Timeline: 1 s of charge visual, swap to the second visual, then 0.4 s before the bullet
        /// fires from startpos. At launch the panel and label appear with the counter reset to 0
        /// and the tweens rewound.
        /// </summary>
        IEnumerator DelayFire()
        {
            yield return new WaitForSeconds(1);
            huoniao.SetActive(false);
            huoniao_2.SetActive(true);
            yield return new WaitForSeconds(0.4f);
            Game.Scene.GetComponent<HuoniaogongBulletComponent>().GetBullet(player.PlayerPosition).Play(new InfoBulletMove()
            {
                StartPlayerPos = player.PlayerPosition,
                StartLocalPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertBulletLocalPos(startPos.position)
            });
            bg.SetActive(true);
            label.gameObject.SetActive(true);
            score = 0;
            label.text = score.ToCommasNumber();
            tweenPosition.ResetToBeginning();
            tweenScale.ResetToBeginning();
        }

        public void HideHuoNiao()
        {
            huoniao.SetActive(false);
            huoniao_2.SetActive(false);
        }

        public void AddScore(long gold)
        {
            score += gold;
            // The counter never passes the total. For example, with sumScore 500 and score 400,
            // adding 200 shows 500.
            if (score > sumScore)
                score =  sumScore;
            label.text = score.ToCommasNumber();
        }

        public void HuoNiaoFinished()
        {
            label.text = sumScore.ToCommasNumber();
            // A zero total hides the label and panel and skips the reward animation.
            if (sumScore==0)
            {
                label.gameObject.SetActive(false);
                bg.SetActive(false);
                return;
            }

            // When the player is not in the Work state, the total stays on the label and no reward
            // is passed on here.
            if (player.PlayerState == EPlayerState.Work)
            {
                coroutineManager.StartCoroutine(PlayAnimation());
            }
        }

        /// <summary>
        /// After 2 s the panel hides and the label tweens out. 0.5 s later the label hides, and the
        /// total goes to the boss wheel award with the notice and killer ids.
        /// </summary>
        IEnumerator PlayAnimation()
        {
            yield return new WaitForSeconds(2);
            bg.SetActive(false);
            tweenScale.PlayForward();
            tweenPosition.PlayForward();
            yield return new WaitForSeconds(0.5f);
            label.gameObject.SetActive(false);
            player.GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumScore, EDie_FishType.Normal, AwardNoticeId, KillPlayerId);
        }
    }

    /// <summary>
    /// Event payload for hiding the fire bird. RoleId stays 0 when there is no self player or any
    /// link to its PlayerData is null.
    /// </summary>
    public class HideHuoniaogongTransmit
    {
        private PlayerComponent playerComponent;
        public string EventId = nameof(HideHuoniaogongTransmit);
        public long RoleId;

        public HideHuoniaogongTransmit()
        {
            playerComponent = Game.Scene.GetComponent<PlayerComponent>();
            if (playerComponent != null && playerComponent.Self != null &&
                playerComponent.Self.InfoInGameUser != null && playerComponent.Self.InfoInGameUser.PlayerData != null)
            {
                RoleId = playerComponent.Self.InfoInGameUser.PlayerData.AccountID;
            }
        }
    }

    public class HuoniaogongTransmit
    {
        public string EventId = nameof(HuoniaogongTransmit);
        /// <summary>
        /// The initializer reads the chain with no null checks, so it needs a self player with
        /// PlayerData when the object is created.
        /// </summary>
        public long RoleId = Game.Scene.GetComponent<PlayerComponent>().Self.InfoInGameUser.PlayerData.AccountID;
    }
}
