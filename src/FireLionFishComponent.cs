/*
 * Drives a fire-lion boss fish. Awake attaches its helper components and hooks the fish's reset,
 * run and run-over events, which switch the boss music on and off and gate the per-frame shake in
 * Update. FireLionDie stores the kill message fields, freezes the fish and starts Play, a timed
 * death sequence. Play shakes the camera, shows the explosion, hides the fish and shows dropped
 * items. It then hands the reward to InGameFireLionComponent or the seat's FishAwardComponent and
 * recycles the fish. A reset stops this component's coroutines and clears the explosion and the
 * scale.
 */
using UnityEngine;
using ETModel;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
namespace ETHotfix
{
    [ObjectSystem]
    public class FireLionFishComponentAwakeSystem : AwakeSystem<FireLionFishComponent>
    {
        public override void Awake(FireLionFishComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class FireLionFishComponentUpdateSystem : UpdateSystem<FireLionFishComponent>
    {
        public override void Update(FireLionFishComponent self)
        {
            self.Update();
        }
    }

    public class FireLionFishComponent : Component
    {
        public EPlayerPosition pos;                         //击杀玩家位置
        public long sumGold;                                    //掉落的金币总量
        private Fish fish;
        private long AwardNoticeId;                         //击杀者需要GM通知则传GM界面的ID不需要则为0
        public long KillPlayerId;                            //击杀者ID
        private Player player;

        private bool isCanUpdate;
        private GameObject Boom;
        private BaseFishComponent baseFishComponent;
        public CoroutineManager CoroutineManager { get; private set; }
        /// <summary>
        /// Copied from M2C_FishDie.Pb1B1 and passed on unchanged to
        /// InGameFireLionComponent.StartPlay.
        /// </summary>
        private int pb;
        private IList<M_Good_Item> Items;
        /// <summary>
        /// Latches while the animation sits on frame 62, so the drop sound and the shake fire once
        /// per pass instead of on every Update.
        /// </summary>
        private bool isShake;
        public void Awake()
        {
            fish = GetParent<Fish>();
            Boom = fish.Transform.Find("Boom").gameObject;
            baseFishComponent = fish.AddComponent<BaseFishComponent_Brid>();
            fish.AddComponent<MultiLockFishComponent>();
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            // Removing before adding keeps a single subscription of each handler if Awake runs
            // again on the same fish.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._Run -= Run;
            fish._Run += Run;
            fish._RunOver -= RunOver;
            fish._RunOver += RunOver;
        }

        void ResetFish()
        {
            this.CoroutineManager.StopAllCoroutines();
            fish.Transform.localScale = Vector3.one;
            Boom.SetActive(false);
            // Update stays idle until Run sets the flag again.
            isCanUpdate = false;
        }
        void RunOver()
        {
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
        }
        void Run()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_bossMusic");
            // Arms Update's frame-62 shake check only while the boss is running.
            isCanUpdate = true;
        }
        public void FireLionDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            this.sumGold = info.SumGold;
            this.AwardNoticeId = info.AwardNoticeId;
            this.KillPlayerId = info.PlayerId;
            this.pb = info.Pb1B1;
            this.Items = info.Items;
            // Captured now so GetPlayerIsLevel can check the state of the player who held the seat
            // at the moment of the kill.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            fish.Stop();
            fish.PauseAnimatior();
            // Keeps the frame-62 shake from firing while the death sequence plays.
            isCanUpdate = false;
            CoroutineManager.StartCoroutine(Play(MessageHelper.Clone(info)));
        }

        IEnumerator PlayScale()
        {
            // 22 cycles of two 0.0333 s waits give about 1.47 s of pulsing between full scale and
            // 0.985 scale.
            for (int i = 0; i < 22; i++)
            {
                fish.Transform.localScale = Vector3.one;
                yield return new WaitForSeconds(0.0333f);
                fish.Transform.localScale = Vector3.one * 0.985f;
                yield return new WaitForSeconds(0.0333f);
            }
        }

        /// <summary>
        /// Timeline from the kill: shake and death sound at 0 s, explosion at 1 s, fish hidden and
        /// items shown at 3 s, then the reward decision and the recycle at 4.5 s.
        /// </summary>
        IEnumerator Play(M2C_FishDie info)
        {
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die);

            MusicSoundComponent.Instance.PlaySound("sound_fireLion_Die", 1);
            fish.StartCoroutine(PlayScale());
            yield return new WaitForSeconds(1f);
            Boom.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_boss_boom", 1);

            yield return new WaitForSeconds(2f);
            fish.HideFish();
            if (Items.Count > 0)
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().TransformPosForPool(Boom.transform.position), pos, Items);
            yield return new WaitForSeconds(1.5f);

            // Only a killer still working at the same seat gets a reward animation; otherwise only
            // the background music is restored before the fish is recycled.
            if (!GetPlayerIsLevel())
            {
                // With wild fishes in the kill message, the reward goes to the fire-lion mini
                // game; with none, the seat plays the boss wheel with the FireLion_NoAwake type.
                if (info.Dragon.WildFishes.count > 0)
                    Game.Scene.GetComponent<InGameFireLionComponent>().StartPlay(this.sumGold, this.pos, this.AwardNoticeId, this.KillPlayerId, MessageHelper.Clone(info), this.pb);
                else
                {
                    Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>()
                        .PlayBossZhuanPan(this.sumGold, EDie_FishType.FireLion_NoAwake, this.AwardNoticeId, KillPlayerId);
                }
            }
            else
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();

            fish.RecycleFish();
        }

        /// <summary>
        /// Returns true when the player captured at the kill is no longer in Work state, or when
        /// the account now at that seat differs from KillPlayerId, so a seat taken over by someone
        /// else counts as left.
        /// </summary>
        public bool GetPlayerIsLevel()
        {
            if (player.PlayerState != EPlayerState.Work)
                return true;
            if (Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != KillPlayerId)
                return true;
            return false;
        }

        public void Update()
        {
            if (!isCanUpdate)
                return;
            if (baseFishComponent == null)
                return;
            if (!fish.IsCanHit)
                return;
            // The frame number comes from BaseFishComponent_Brid's animation; frame 62 triggers
            // the drop sound and the Boss_Move camera shake.
            if (baseFishComponent.GetCurrentFrame() == 62)
            {
                if (!isShake)
                {
                    isShake = true;
                    MusicSoundComponent.Instance.PlaySound("sound_fireLionOrTortoise_drop", 1);
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Move);
                }
            }
            else
                isShake = false;
        }
    }
}
