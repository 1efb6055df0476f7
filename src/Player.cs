/*
 * A Player is one seat at the fish table. It holds the seat, an InfoInGameUser record and a
 * CannonShow view, and turns firing, score changes and cannon-rate changes into updates on those
 * plus server messages. Awake must run first; then InitCannonShow attaches the seat's feature
 * components, chosen by GameSceneComponent's isNewBridGameContainHw flag and the scene name.
 * UpdatePaoDirAndFire is the firing path: it checks gold, may lower the cannon rate, advances the
 * seat's bullet id and lets UserCanonComponent aim and decide. If the shot goes ahead, it deducts
 * the cost and, for the local player, sends it. Score changes go through InfoInGameUser and then
 * refresh FishUserInfoComponent and, for the local player, the AI component's gold.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
    public class Player : Entity
    {
        /// <summary>
        /// Next bullet id for this seat. It stays inside the seat's own block of MaxBullet ids, so
        /// seats with different position values get separate id ranges.
        /// </summary>
        private int bulletId;
        /// <summary>
        /// Size of each seat's id block; the seat value times this gives the start of the block.
        /// </summary>
        private const int MaxBullet = 100000000;


        private GameSceneComponent GameSceneComponent;
        private FishConfigComponent FishConfigComponent;

        public EPlayerPosition PlayerPosition { get; private set; }

        public InfoInGameUser InfoInGameUser { get; private set; }

        public EPlayerState PlayerState { get; set; }

        /// <summary>
        /// Set only through SetFireEnable. It is separate from InfoInGameUser.IsCanFire(), which is
        /// what the firing path checks.
        /// </summary>
        public bool IsCanFire { get; private set; }

        /// <summary>
        /// ResetDir and ResetSkill set this to Vector3.down for the two upper seats and to
        /// Vector3.up for the others.
        /// </summary>
        public Vector3 CannonDir { get; set; }

        public CannonShow CannonShow { get; private set; }

        public void Awake(EPlayerPosition playerPosition)
        {
            this.PlayerPosition = playerPosition;
            this.InfoInGameUser = new InfoInGameUser { PlayerPosition = this.PlayerPosition };
            this.PlayerState = EPlayerState.Idle;
            this.IsCanFire = true;
            this.GameSceneComponent = Game.Scene.GetComponent<GameSceneComponent>();
            // Example: a seat whose enum value is 2 starts at 200,000,000, and its first shot uses
            // 200,000,001 because the id is advanced before use.
            bulletId = (int)playerPosition * MaxBullet;
            this.FishConfigComponent = Game.Scene.GetComponent<FishConfigComponent>();
        }

        /// <summary>
        /// Must follow Awake because it reads GameSceneComponent. Later calls such as
        /// RefreshSpeedUp and RefreshNewLockSkill rely on the components added here.
        /// </summary>
        public void InitCannonShow(CannonShow cannonShow)
        {
            this.CannonShow = cannonShow;
            this.AddComponent<FishLockComponent>();
            this.AddComponent<HandleFishComponent>();
            this.AddComponent<ShowCoinAndScoreComponent>();
            this.AddComponent<FishAwardComponent>();
            // The Hw-containing mode gets the new lock component; other modes get the wheel effect
            // and speed-up components instead, so a player has only one of the two sets.
            if (this.GameSceneComponent.isNewBridGameContainHw)
            {
                this.AddComponent<FishNewLockComponent>();
            }
            else
            {
                this.AddComponent<ZhuanpanEffectComponent>();
                this.AddComponent<FishSpeedUpComponent>();
            }
            // Any scene other than Fish_Hw_Game also gets the small-game and fish-death boom
            // components.
            if (this.GameSceneComponent.CurrentGameScene != "Fish_Hw_Game")
            {
                
                this.AddComponent<SmallGameComponent>();
                this.AddComponent<ShowFishDieBoomEffectComponent>();
            }

        }

        /// <summary>
        /// When the caller passes isCanFire false, the cannon still turns toward dir but never
        /// fires; true goes through the gold check below.
        /// </summary>
        public void UpdatePaoDirAndFire(Vector3 dir, bool isCanFire = true)
        {

            if (isCanFire)
            {
                isCanFire = this.InfoInGameUser.IsCanFire();
                // Only the local player (IsOtherPlayer false) tries to recover, either by lowering
                // the rate or by reacting to lack of gold.
                if (!isCanFire && !this.InfoInGameUser.IsOtherPlayer)
                {
                    // AutoChangeCannonRate picks a lower rate. The fire check is repeated because
                    // the switch may find no rate or still leave the gold short.
                    if (this.InfoInGameUser.IsCanSwitchCannon())
                    {
                        this.AutoChangeCannonRate();
                        isCanFire = this.InfoInGameUser.IsCanFire();
                    }
                    else
                    {
                        //金币不足
                        this.GoldNoEnough();
                    }
                }
            }

            if (isCanFire)
            {
                // Wraps within the seat's block: once the id reaches start + MaxBullet - 1 it goes
                // back to start. For a seat with value 2, 299,999,999 becomes 200,000,000.
                this.bulletId = this.bulletId >= (int)this.PlayerPosition * MaxBullet + MaxBullet - 1 ?(int)this.PlayerPosition * MaxBullet : this.bulletId + 1;
            }

            // Called even when firing is refused, so the cannon still aims at dir. Its return
            // value is the final word on whether this shot happens.
            isCanFire = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(this.PlayerPosition).GetComponent<CannonShow>().GetComponent<UserCanonComponent>().UpdatePaoDirAndFire(dir, this.bulletId, isCanFire);

            if (isCanFire)
            {
                // The shot cost is deducted locally for every seat, but only the local player's
                // shot is reported to the server.
                this.Fire();
                if (!this.InfoInGameUser.IsOtherPlayer)
                {
                    this.ReadyBullet(dir);
                }
            }
            
        }

        public void Fire()
        {
            this.InfoInGameUser.FireReduceScore();
            this.UpdateScore();
        }

        public void Fire(long gold)
        {
            this.InfoInGameUser.FireReduceScore(gold);
            this.UpdateScore();
        }

        /// <summary>
        /// Plays the no-money sound. In the Hw mode it stops the Lw auto skill and opens the broke
        /// gift bag only when FishHelper.IsShowShop; in other modes it raises the same event with
        /// false and lets UserSkillComponent react.
        /// </summary>
        private void GoldNoEnough()
        {
            MusicSoundComponent.Instance.PlaySound("sound_no_money");


            if (this.GameSceneComponent.isNewBridGameContainHw)
            {
               
                Game.Scene.GetComponent<InGameToolComponent>().GetComponent<Lw_UserSkillComponent>().StopAuto();
                if (FishHelper.IsShowShop)
                {
                    Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
                }
            }
            else
            {
                Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
                this.CannonShow.GetComponent<UserSkillComponent>().GoldNoEnough();
            }
            
            
        }

        /// <summary>
        /// In the Hw mode the shot is always sent. Otherwise, while the AI is running, each shot
        /// counts toward the AI and AiComponent.Play() decides whether it continues; a false result
        /// stops the AI without sending this bullet.
        /// </summary>
        private void ReadyBullet(Vector3 dir)
        {
            if (this.GameSceneComponent.isNewBridGameContainHw)
            {
                SendBulletInfo(dir);
            }
            else
            {
                if (Game.Scene.GetComponent<AiComponent>().AiRunning)
                {
                    // The fire count is kept on the seat that PlayerComponent reports as Self.
                    Game.Scene.GetComponent<PlayerComponent>().Self.CannonShow.GetComponent<UserSkillComponent>().UpdateFireCount();

                    if (!Game.Scene.GetComponent<AiComponent>().Play())
                    {
                        Game.Scene.GetComponent<FUIFish_AIComponent>().StopAi();
                    }
                    else
                    {
                        SendBulletInfo(dir);
                    }
                }
                else
                {
                    SendBulletInfo(dir);
                }
            }
            
        }
        private void SendBulletInfo(Vector3 dir)
        {
            M_Bullet data = new M_Bullet();
            data.CreateTime = Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();
            // Direction is sent as x and y, each scaled by 1000 and truncated, with z dropped. For
            // example, (0.7071, -0.7071) becomes "707_-707".
            data.Direction = string.Format("{0}_{1}", (int)(dir.x * 1000), (int)(dir.y * 1000));
            data.RoleId = this.InfoInGameUser.PlayerData.AccountID;
            // This is the same id that UpdatePaoDirAndFire gave to UserCanonComponent for this
            // shot.
            data.Id = this.bulletId;
            data.Pb1B1 = this.InfoInGameUser.CurCannonScore;
            SessionComponent.Instance.Session.Send(new C2M_Fire() { Bullet = data });

            Game.EventSystem.Run("HideGameOutTimeQuit");
        }

        /// <summary>
        /// For the local player, the AI multiple is gold divided by the current cannon score in
        /// whole numbers: 550 at rate 100 gives 5. In the Hw mode a positive gain goes to
        /// ScoreFlyComponent instead of being added here; otherwise the gain is added and animated.
        /// Other players get a plain update without animation.
        /// </summary>
        public void AddScore(long gold)
        {    
            if (!this.InfoInGameUser.IsOtherPlayer)
            {
                Game.Scene.GetComponent<AiComponent>()?.UpdateMultiple(gold / this.InfoInGameUser.CurCannonScore);
                if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGameContainHw && gold>0)
                {
                    Game.Scene.GetComponent<ScoreFlyComponent>()?.AddScore(gold, this.PlayerPosition);
                }
                else
                {
                    this.InfoInGameUser.AddScore(gold);
                    this.UpdateScoreWithAnim();
                }
            }
            else
            {
                this.InfoInGameUser.AddScore(gold);
                this.UpdateScore();
            }

        }
        
        /// <summary>
        /// Takes fractional amounts; it always animates and never updates the AI multiple.
        /// </summary>
        public void AddScore(double gold)
        {
            this.InfoInGameUser.AddScore(gold);
            this.UpdateScoreWithAnim();
        }
        /// <summary>
        /// 对自己：更新分数，返回
        /// </summary>
        public void AddScoreForReturn(long gold)
        {
            // Unlike AddScore, the gold is always added here first, and the display updates
            // without animation.
            this.InfoInGameUser.AddScore(gold);
            if (!this.InfoInGameUser.IsOtherPlayer)
            {
                Game.Scene.GetComponent<AiComponent>()?.UpdateMultiple(gold / this.InfoInGameUser.CurCannonScore);
            }
            this.UpdateScore();
        }

        public void UpdateScoreWithAnim()
        {
            // Seats that never joined have no PlayerData, so nothing is drawn for them.
            if (this.InfoInGameUser.PlayerData != null)
            {
                this.CannonShow.GetComponent<FishUserInfoComponent>().UpdateScoreWithAnim();
            }
            
        }

        public void ReduceScore()
        {
            this.InfoInGameUser.FireReduceScore();
            this.UpdateScore();
        }

        public void ReduceScore(long gold)
        {
            this.InfoInGameUser.FireReduceScore(gold);
            this.UpdateScore();
        }

        public void UpdateScore()
        {
            if (this.InfoInGameUser.PlayerData != null)
            {
                this.CannonShow.GetComponent<FishUserInfoComponent>().UpdateScore();
                if (!this.InfoInGameUser.IsOtherPlayer)
                {
                    // Gold is converted to a whole number by Convert.ToInt64 before the AI
                    // receives it.
                    Game.Scene.GetComponent<AiComponent>()?.UpdateGold(Convert.ToInt64(this.InfoInGameUser.PlayerData.Gold));
                }
            }

        }

        public void UpdateSelfInfo(UserInfo info)
        {
            this.CannonShow.GetComponent<FishUserInfoComponent>().UpdateInfo(info);
        }
        /// <summary>
        /// The two upper seats aim down and the others aim up.
        /// </summary>
        public void ResetDir()
        {
            //是否反向
            this.CannonDir = this.PlayerPosition == EPlayerPosition.left_up || this.PlayerPosition == EPlayerPosition.right_up ? Vector3.down : Vector3.up;
        }

        /// <summary>
        /// Resets the aim as ResetDir does, and also turns off auto fire, speed-up, lock mode and
        /// any special cannon type.
        /// </summary>
        public void ResetSkill()
        {
            //是否反向
            this.CannonDir = this.PlayerPosition == EPlayerPosition.left_up || this.PlayerPosition == EPlayerPosition.right_up ? Vector3.down : Vector3.up;

            this.InfoInGameUser.IsAutoFireOpen = false;
            this.InfoInGameUser.IsOpenSpeedUp = false;
            this.InfoInGameUser.LockMode = ELockMode.None;
        
            this.InfoInGameUser.ESpecialCannon_Type = ESpecialCannon_Type.None;
        }

        public void SetFireEnable(bool isEnable)
        {
            this.IsCanFire = isEnable;
        }

        /// <summary>
        /// Only the local player reports the new rate to the server; every seat switches its cannon
        /// view.
        /// </summary>
        public void SetCannonRate(int rate)
        {
            if (!this.InfoInGameUser.IsOtherPlayer)
            {
                SessionComponent.Instance.Session.Send(new C2M_Fish_Pb() { RoleId = this.InfoInGameUser.PlayerData.AccountID, Nb1Pb = rate });
            }
            this.CannonShow.GetComponent<UserCanonComponent>().SwitchCannonRate(rate);

        }

        /// <summary>
        /// Scans the configured rates from the last entry back. It takes the first rate whose value
        /// times the multiplier is within the player's gold and which is not above the current
        /// cannon score. Example: with the list 10, 50, 100, 500, gold 120 and current score 500,
        /// it picks 100. If no rate qualifies, nothing is sent or switched.
        /// </summary>
        public void AutoChangeCannonRate(int rate = 1)
        {
            var list = this.FishConfigComponent.GetCannonRateInfoList();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] * rate <= this.InfoInGameUser.PlayerData.Gold && list[i] <= this.InfoInGameUser.CurCannonScore)
                {
                    SessionComponent.Instance.Session.Send(new C2M_Fish_Pb() { RoleId = this.InfoInGameUser.PlayerData.AccountID, Nb1Pb = list[i] });
                    MusicSoundComponent.Instance.PlaySound("sound_pao_switch");
                    this.CannonShow.GetComponent<UserCanonComponent>().SwitchCannonRate(list[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Scans from the last entry back for the first rate that the player's level has unlocked
        /// and that is at least the current cannon score. With isRateUp it also plays the novice
        /// rate-up effect. If no rate qualifies, nothing changes.
        /// </summary>
        public void AutoChangeMaxCannonRate(bool isRateUp = false)
        {
            var list = this.FishConfigComponent.GetCannonRateInfoList();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (this.FishConfigComponent.GetUnLockNeedLv(list[i]).UnLockLv <= LvUpHelper.GetPlayerLv() && list[i] >= this.InfoInGameUser.CurCannonScore)
                {
                    SessionComponent.Instance.Session.Send(new C2M_Fish_Pb() { RoleId = this.InfoInGameUser.PlayerData.AccountID, Nb1Pb = list[i] });
                    this.CannonShow.GetComponent<UserCanonComponent>().SwitchCannonRate(list[i]);
                    if (isRateUp)
                    {
                        this.CannonShow.GetComponent<NoviceGuideRateUpComponent>().Play();
                    }
                    break;
                }
            }
        }

        public void RefreshSpeedUp()
        {
            // FishSpeedUpComponent exists only when InitCannonShow ran outside the Hw mode.
            this.GetComponent<FishSpeedUpComponent>().UseSpeedUpSkillForOther();
        }

        public void UseAtuoFire(bool isAuto)
        {
            this.CannonShow.GetComponent<UserSkillComponent>().UseAutoFire(isAuto);
        }

        public void UseSpeed(bool isOpen)
        {
            this.InfoInGameUser.IsOpenSpeedUp = isOpen;
            this.CannonShow.GetComponent<UserSkillComponent>().UseSpeedUp(isOpen);
            this.CannonShow.GetComponent<UserCanonComponent>().SwitchCannonSpeedUpSkill();
        }
        /// <summary>
        /// 设置AI自动开火
        /// </summary>
        public void SetAutoFireForAi(bool isAuto)
        {
            this.CannonShow.GetComponent<UserSkillComponent>().SetAutoFire(isAuto);
        }

        /// <summary>
        /// 设置AI自动开火
        /// </summary>
        public void SetAutoFireForAi(bool unLimit, int times)
        {
            this.CannonShow.GetComponent<UserSkillComponent>().StartAi(unLimit, times);
        }

        /// <summary>
        /// Reapplies the lock target stored in InfoInGameUser, for example after Join has copied it
        /// from server data.
        /// </summary>
        public void RefreshLockSkill()
        {
            this.GetComponent<FishLockComponent>().OpenLockFish(this.InfoInGameUser.LockFishInstanceId,
                this.InfoInGameUser.LockFishId
                , this.InfoInGameUser.LockFishArrayType);
        }

        public void InitBullet(M_Bullet bulletInfo)
        {
            this.CannonShow.GetComponent<UserCanonComponent>().InitBullet(bulletInfo);
        }
        /// <summary>
        /// Relies on FishNewLockComponent, which is added only in the Hw mode. None closes the
        /// lock, the double and range cannon lock modes update the hit target, and any other mode
        /// updates the plain lock target.
        /// </summary>
        public void RefreshNewLockSkill(ELockMode lockMode)
        {
            if (lockMode == ELockMode.None)
            {
                this.GetComponent<FishNewLockComponent>().CloseLock();
                
                return;
            }

            if (lockMode == ELockMode.DoubleCannonLock || lockMode == ELockMode.RangeCannonLock)
            {
                this.GetComponent<FishNewLockComponent>().UpdateOtherPlayeHitLockFish(lockMode);
            }
            else
            {
                this.GetComponent<FishNewLockComponent>().UpdateOtherLockFish(lockMode);
            }
            
        }
    }
}
