/*
 * Drives one seat's cannon view. It finds the cannon's parts under the parent CannonShow, adds the
 * special cannon components the current scene offers, and wires the rate buttons for a seat not
 * flagged IsOtherPlayer. SetCannonInfo and SwitchCannonRate pick the barrel sprite and the bullet
 * type from the current cannon score. Shots come three ways: UpdatePaoDirAndFire aims and fires
 * from local input, OtherPlayerFire rebuilds another player's shot from a direction string, and
 * InitBullet replays a shot. Directions are kept off the horizontal and negated for seats marked
 * isSelfOpposite.
 */
using ETModel;
using DG.Tweening;
using System;
using UnityEngine;
namespace ETHotfix
{
    [HideInHierarchy]
    public class UserCanonComponent : Entity
    {
        public EPlayerPosition playerPos { get; private set; }
        /// <summary>
        /// Pivot that rotates the barrel; its world position is FirePos and the center used by
        /// IsPaoAxisRange.
        /// </summary>
        public Transform paoAxis;
        /// <summary>
        /// Muzzle point; ConvertBulletLocalPos turns its position into the start of each normal
        /// bullet.
        /// </summary>
        private Transform fireStart;

        private GameObject paoTai;

        private UILabel cannonRate;
        /// <summary>
        /// Muzzle flash, kept at alpha 0 and flashed by PlayFireAnimation.
        /// </summary>
        private UISprite paoFireSprite;
        private UISprite paoSprite;
        private GameObject paoNormal;
        private GameObject paoLock;
        private GameObject addCannon;
        /// <summary>
        /// reduceCannon and selectCannon are only looked up in the Hw scene and stay null in other
        /// scenes; ExctueAddCannon and the rate-button methods check reduceCannon for that reason.
        /// </summary>
        private GameObject reduceCannon;
        private GameObject selectCannon;

        private Transform trans;

        private InfoInGameUser ingameUserInfo;
        private GameObject speedUp_Obj;
        private GameSceneComponent GameSceneComponent;

        public Player player { get; private set; }
        /// <summary>
        /// Cast from the seat number to give the colour part of muzzle-flash sprite names, 0 to 3
        /// in declaration order.
        /// </summary>
        private enum EPos_Color
        {
            blue, green, orange, purple
        }

        public Vector3 FirePos
        {
            get
            {
                return paoAxis.position;
            }
        }
        /// <summary>
        /// Lightning and range are added only when their child objects exist, and broach, DianCi
        /// and double only in the Hw scene; a component that is not added stays null.
        /// </summary>
        public LightningCannonComponent LightningCannonComponent { get; private set; }
        public BroachCannonComponent BroachCannonComponent { get; private set; }
        public DianCiCannonComponent DianCiCannonComponent { get; private set; }
        public DoubleCannonComponent DoubleCannonComponent { get; private set; }
        public RangeCannonComponent RangeCannonComponent { get; private set; }
        private Transform cannon_Braoach;
        private Transform cannon_DianCi;
        private Transform cannon_Double;
        private Transform cannon_Range;
        private bool isNeedInvert = false;
        /// <summary>
        /// True for a seat that IsSelf rejects and that lies in the other half of the seat order:
        /// below right_up when the table is inverted, right_up and above otherwise. Shots from such
        /// seats have their direction negated.
        /// </summary>
        public bool isSelfOpposite = false;
        private GameObject FrontStar_Obj;
        /// <summary>
        /// Speed used by every normal-bullet path, set through SetBulletSpeed; broach shots use a
        /// fixed 1600 instead.
        /// </summary>
        public int bulletSpeed = 1000;
        public void Awake()
        {
            GameObject = GetParent<CannonShow>().Transform.Find("cannon").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            GameSceneComponent = Game.Scene.GetComponent<GameSceneComponent>();

            playerPos = GetParent<CannonShow>().PlayerPosition;
            isNeedInvert = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;
            if (isNeedInvert)
            {
                // Example: a seat before right_up that is not the local one counts as opposite
                // here, and with no inversion the same seat does not.
                isSelfOpposite = playerPos < EPlayerPosition.right_up && !Game.Scene.GetComponent<PlayerComponent>().IsSelf(playerPos);
            }
            else
            {
                isSelfOpposite = playerPos >= EPlayerPosition.right_up && !Game.Scene.GetComponent<PlayerComponent>().IsSelf(playerPos);
            }
            FrontStar_Obj = GetParent<CannonShow>().Transform.Find("star_target").gameObject;
            paoAxis = trans.Find("axis");
            fireStart = trans.Find("axis/cannon_normal/fire_start");
            cannonRate = trans.Find("pao_bei").GetComponent<UILabel>();
            paoTai = trans.Find("bottom_1").gameObject;
            paoFireSprite = trans.Find("axis/cannon_normal/fire").GetComponent<UISprite>();
            paoSprite = trans.Find("axis/cannon_normal/cannon_tmp/cannon").GetComponent<UISprite>();
            paoNormal = trans.Find("axis/cannon_normal").gameObject;
            addCannon = trans.Find("add").gameObject;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(playerPos);
            ingameUserInfo = player.InfoInGameUser;
            // The flash starts hidden until the first shot.
            paoFireSprite.alpha = 0;

            if (paoAxis.Find("cannon_speedUp") != null)
            {
                speedUp_Obj = paoAxis.Find("cannon_speedUp").gameObject;
            }

            Transform lightningTrans = paoAxis.Find("cannon_lightning");
            // Found even when there is no lightning cannon, and used only when there is one.
            Transform lockObjTrans_Lightning = trans.Find("lightning_lock");
            if (lightningTrans != null)
            {
                LightningCannonComponent = AddComponent<LightningCannonComponent, GameObject, GameObject>(lightningTrans.gameObject, lockObjTrans_Lightning.gameObject);
            }
            if (paoAxis.Find("cannon_range") != null)
            {
                cannon_Range = paoAxis.Find("cannon_range");
                RangeCannonComponent = AddComponent<RangeCannonComponent, GameObject, GameObject>(cannon_Range.gameObject, FrontStar_Obj);
            }
            // The Hw scene has the extra special cannons and separate reduce and select buttons,
            // and its lock icon sits directly under the cannon rather than under the axis.
            if (GameSceneComponent.CurrentGameScene == EGameSceneName.Fish_Hw_Game.ToStringEx())
            {
                paoLock = trans.Find("cannon_lock").gameObject;
                cannon_Braoach = paoAxis.Find("cannon_Broach");
                Transform fireObjTrans = trans.Find("broachCannon_Fire");
                BroachCannonComponent = AddComponent<BroachCannonComponent, GameObject, GameObject>(cannon_Braoach.gameObject, fireObjTrans.gameObject);

                cannon_DianCi = paoAxis.Find("cannon_DianCi");
                Transform fireObjTrans_DianCi = trans.Find("dianCiCannon_Fire");
                DianCiCannonComponent = AddComponent<DianCiCannonComponent, GameObject, GameObject>(cannon_DianCi.gameObject, fireObjTrans_DianCi.gameObject);

                cannon_Double = paoAxis.Find("cannon_double");
                DoubleCannonComponent = AddComponent<DoubleCannonComponent, GameObject, GameObject>(cannon_Double.gameObject, FrontStar_Obj);
                reduceCannon = trans.Find("reduce").gameObject;
                selectCannon = trans.Find("bottom_pb").gameObject;
                // Only a seat not flagged IsOtherPlayer gets handlers; each onPress copies the
                // press state into FishInputComponent.InputMask for as long as the button is held.
                if (!ingameUserInfo.IsOtherPlayer)
                {
                    ExtUIEventListener.Get(reduceCannon).onMaskClick = (obj) =>
                    {
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.Scene.GetComponent<CannonRateSelectComponent>().SubtractCannon();
                    };
                    ExtUIEventListener.Get(reduceCannon).onPress = (obj, state) =>
                    {
                        Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
                    };
                    ExtUIEventListener.Get(selectCannon).onMaskClick = (obj) =>
                    {
                        MusicSoundComponent.Instance.PlayButtonClickSound();
                        Game.Scene.GetComponent<CannonRateSelectComponent>().OnShow();
                    };
                    ExtUIEventListener.Get(selectCannon).onPress = (obj, state) =>
                    {
                        Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
                    };
                }
            }
            else
            {
                paoLock = trans.Find("axis/cannon_lock").gameObject;
            }
            // Draws the lock spinner one sorting layer above the cannon UI.
            paoLock.transform.Find("spin_anim").GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.CannonUI + 1;

            if (!ingameUserInfo.IsOtherPlayer)
            {
                ExtUIEventListener.Get(addCannon).onMaskClick = (obj) =>
                {
                    MusicSoundComponent.Instance.PlayButtonClickSound();
                    ExctueAddCannon();
                };
                ExtUIEventListener.Get(addCannon).onPress = (obj, state) =>
                {
                    Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
                };
            }
            SetCannRate();
        }

        /// <summary>
        /// reduceCannon exists only in the Hw scene, where add raises the rate by a step; in other
        /// scenes the add button opens the rate selection panel.
        /// </summary>
        private void ExctueAddCannon()
        {
            if (reduceCannon != null)
            {
                Game.Scene.GetComponent<CannonRateSelectComponent>().AddCannon();
            }
            else
            {
                Game.Scene.GetComponent<CannonRateSelectComponent>().OnShow();
            }
        }

        /// <summary>
        /// Measures from the axis in the cannon's local space and truncates to int before comparing
        /// with 180. Example: 179.9 becomes 179 and counts as inside; 180.4 becomes 180 and does
        /// not.
        /// </summary>
        public bool IsPaoAxisRange(Vector3 pos)
        {
            var r = trans.InverseTransformPoint(pos) - paoAxis.localPosition;
            if ((int)r.magnitude < 180)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Touches the label only when the table is inverted: right-side seats get it turned 180
        /// degrees. Outside Hw it is also moved to a scene-specific offset, one for SSS and another
        /// for other scenes. With no inversion the prefab layout is kept.
        /// </summary>
        private void SetCannRate()
        {
            if (GameSceneComponent.CurrentGameScene == EGameSceneName.Fish_Hw_Game.ToString())
            {
                if (isNeedInvert)
                {
                    if (playerPos == EPlayerPosition.right_up || playerPos == EPlayerPosition.right_bottom)
                    {
                        cannonRate.transform.localEulerAngles = Vector3.forward * 180f;
                    }
                    else
                    {
                        cannonRate.transform.localEulerAngles = Vector3.zero;
                    }
                }
            }
            else
            {
                if (isNeedInvert)
                {
                    if (playerPos == EPlayerPosition.right_up || playerPos == EPlayerPosition.right_bottom)
                    {
                        if (GameSceneComponent.CurrentGameScene == EGameSceneName.Fish_SSS_Game.ToString())
                        {
                            cannonRate.transform.localPosition = new Vector3(-212, -325, 0);
                        }
                        else
                        {
                            cannonRate.transform.localPosition = new Vector3(-216, -337, 0);
                        }
                        cannonRate.transform.localEulerAngles = Vector3.forward * 180f;
                    }
                    else
                    {
                        if (GameSceneComponent.CurrentGameScene == EGameSceneName.Fish_SSS_Game.ToString())
                        {
                            cannonRate.transform.localPosition = new Vector3(-212, -333, 0);
                        }
                        else
                        {
                            cannonRate.transform.localPosition = new Vector3(-216, -347, 0);
                        }
                        cannonRate.transform.localEulerAngles = Vector3.zero;
                    }
                }
            }
        }
        public void SetBulletSpeed(int speed)
        {
            bulletSpeed = speed;
        }
        /// <summary>
        /// Resets barrel and axis, shows the rate buttons only for a seat not flagged
        /// IsOtherPlayer, and falls back to the minimum configured rate when the score is 0.
        /// Outside Hw the bullet enum name is built from seat and cannon id, so seat 2 with cannon
        /// id 3 parses Bullet_2_3. A name with no such member throws, and the catch logs it,
        /// leaving the rest undone.
        /// </summary>
        public void SetCannonInfo()
        {
            try
            {
                paoSprite.transform.localPosition = Vector3.zero;
                paoAxis.localEulerAngles = Vector3.zero;
                addCannon.SetActive(!ingameUserInfo.IsOtherPlayer);
                reduceCannon?.SetActive(!ingameUserInfo.IsOtherPlayer);
                ingameUserInfo.CurCannonScore = ingameUserInfo.CurCannonScore != 0 ? ingameUserInfo.CurCannonScore : Game.Scene.GetComponent<FishConfigComponent>().GetMinCannonRate();
                cannonRate.text = GoldHelper.ToAbbreviationNumber(ingameUserInfo.CurCannonScore);
                if (GameSceneComponent.CurrentGameScene == EGameSceneName.Fish_Hw_Game.ToString())
                {
                    ingameUserInfo.BulletType = EBulletType.Bullet_0_0;
                    SetCannonState_Hw();
                }
                else
                {
                    var cannonInfo = Game.Scene.GetComponent<FishConfigComponent>().GetCannonInfoByScore(ingameUserInfo.CurCannonScore);
                    ingameUserInfo.BulletType = (EBulletType)Enum.Parse(typeof(EBulletType), $"Bullet_{(int)playerPos}_{cannonInfo.Id}");
                    if (GameSceneComponent.isNewBridGame)
                    {
                        SetCannonInfo_NewBrid(cannonInfo);
                    }
                    else
                    {
                        paoNormal.SetActive(true);
                        paoLock.SetActive(ingameUserInfo.IsLockSkillOpen);
                        paoSprite.spriteName = cannonInfo.cannonBarrel;
                        paoSprite.MakePixelPerfect();
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Applies the new score pb to the label, the stored score and the bullet type, then plays
        /// an animation chosen by lock mode. Outside Hw the muzzle sprite is rebuilt too: seat 1
        /// with cannon id 0 gives zd_green1_1.
        /// </summary>
        public void SwitchCannonRate(int pb)
        {
            if (!ingameUserInfo.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_pao_switch");
            }
            cannonRate.text = GoldHelper.ToAbbreviationNumber(pb);
            ingameUserInfo.CurCannonScore = pb;
            if (GameSceneComponent.CurrentGameScene == EGameSceneName.Fish_Hw_Game.ToString())
            {
                ingameUserInfo.BulletType = EBulletType.Bullet_0_0;
                // In Hw the bullet type is fixed, so only the active cannon's animation changes.
                switch (ingameUserInfo.LockMode)
                {
                    case ELockMode.None:
                    case ELockMode.InputLock:
                        PlayChangePaoAnim();
                        break;
                    case ELockMode.LightningLock:
                        LightningCannonComponent?.SetCannonRate(ingameUserInfo.CurCannonScore);
                        break;
                    case ELockMode.DoubleCannonLock:
                        DoubleCannonComponent?.PlayPaoAnim();
                        break;
                    case ELockMode.RangeCannonLock:
                        RangeCannonComponent?.PlayPaoAnim();
                        break;
                }
            }
            else
            {
                var cannonInfo = Game.Scene.GetComponent<FishConfigComponent>().GetCannonInfoByScore(ingameUserInfo.CurCannonScore);
                ingameUserInfo.BulletType = (EBulletType)Enum.Parse(typeof(EBulletType), $"Bullet_{(int)playerPos}_{cannonInfo.Id}");
                paoFireSprite.spriteName = $"zd_{(EPos_Color)playerPos}{cannonInfo.Id + 1}_1";
                paoFireSprite.MakePixelPerfect();
                paoSprite.spriteName = cannonInfo.cannonBarrel;
                paoSprite.MakePixelPerfect();
                if (GameSceneComponent.isNewBridGame)
                {
                    switch (ingameUserInfo.LockMode)
                    {
                        case ELockMode.None:
                        case ELockMode.InputLock:
                            PlayChangePaoAnim();
                            break;
                        case ELockMode.LightningLock:
                            LightningCannonComponent?.SetCannonRate(ingameUserInfo.CurCannonScore);
                            break;
                        case ELockMode.DoubleCannonLock:
                            break;
                        case ELockMode.RangeCannonLock:
                            RangeCannonComponent?.PlayPaoAnim();
                            break;
                    }
                }
                else
                {
                    paoSprite.spriteName = cannonInfo.cannonBarrel;
                    paoSprite.MakePixelPerfect();
                    PlayChangePaoAnim();
                }
            }
        }
        /// <summary>
        /// Greys the rate buttons to half brightness and turns off their colliders so they take no
        /// clicks; OpenChangeRate sets them back to white and enables them.
        /// </summary>
        public void DisableChangeRate()
        {
            if (reduceCannon != null)
            {
                reduceCannon.GetComponent<UISprite>().color = new Color(0.5f, 0.5f, 0.5f, 1);
                reduceCannon.GetComponent<BoxCollider>().enabled = false;
            }
            addCannon.GetComponent<UISprite>().color = new Color(0.5f, 0.5f, 0.5f, 1);
            addCannon.GetComponent<BoxCollider>().enabled = false;
            selectCannon.GetComponent<BoxCollider>().enabled = false;
        }
        public void OpenChangeRate()
        {
            if (reduceCannon != null)
            {
                reduceCannon.GetComponent<UISprite>().color = Color.white;
                reduceCannon.GetComponent<BoxCollider>().enabled = true;
            }
            addCannon.GetComponent<UISprite>().color = Color.white;
            addCannon.GetComponent<BoxCollider>().enabled = true;
            selectCannon.GetComponent<BoxCollider>().enabled = true;
        }
        /// <summary>
        /// Does nothing unless this seat is working and the fish-death message names this account.
        /// It switches to the broach cannon, puts the lightning cannon in its lock-skill state and
        /// refreshes double and range. It then hides the normal and lock parts and straightens the
        /// axis before resetting the player's direction.
        /// </summary>
        public void OpenBroachCannon(M2C_FishDie info)
        {
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == info.PlayerId)
            {
                BroachCannonComponent.OpenCannon(info);
                LightningCannonComponent.SetLockSkill();
                DoubleCannonComponent?.SetCannonState();
                RangeCannonComponent?.SetCannonState();
                paoNormal.SetActive(false);
                paoLock.SetActive(false);
                paoSprite.transform.localPosition = Vector3.zero;
                paoAxis.localEulerAngles = Vector3.zero;

                player.ResetDir();
            }
        }
        /// <summary>
        /// The same switch as OpenBroachCannon, for the DianCi cannon.
        /// </summary>
        public void OpenDianCiCannon(M2C_FishDie info)
        {
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == info.PlayerId)
            {
                DianCiCannonComponent.OpenCannon(info);
                LightningCannonComponent.SetLockSkill();
                DoubleCannonComponent?.SetCannonState();
                RangeCannonComponent?.SetCannonState();
                paoNormal.SetActive(false);
                paoLock.SetActive(false);
                paoSprite.transform.localPosition = Vector3.zero;
                paoAxis.localEulerAngles = Vector3.zero;

                player.ResetDir();
            }
        }
        /// <summary>
        /// Both special components are told of the leave only while a special cannon is active.
        /// </summary>
        public void OtherPlayerLeave()
        {
            if (player.InfoInGameUser.IsSpecialCannonState)
            {
                BroachCannonComponent.OtherPlayerLevel();
                DianCiCannonComponent.OtherPlayerLevel();
            }
        }
        /// <summary>
        /// Ends the DianCi cannon, re-enables the rate buttons and rebuilds the normal cannon
        /// through SetCannonInfo.
        /// </summary>
        public void DianCiPaoOver()
        {
            DianCiCannonComponent.CannonOver();
            OpenChangeRate();
            SetCannonInfo();
        }
        /// <summary>
        /// Ends the broach cannon and rebuilds the normal cannon.
        /// </summary>
        public void BroachCannonOver()
        {
            BroachCannonComponent.CannonOver();
            SetCannonInfo();
        }
        /// <summary>
        /// The direction arrives as x_y in thousandths. Example: 500_866 becomes (0.5, 0.866), 120
        /// degrees from left, so the axis turns to -30 on z and its up vector points along the
        /// shot. A y of 0 or less is lifted to 0.01 first.
        /// </summary>
        public void OtherPlayerFireBroachCannon(string Direction)
        {
            Vector3 dir;
            var dd = Direction.Split('_');
            dir = new Vector3(int.Parse(dd[0]) / 1000f, int.Parse(dd[1]) / 1000f);
            if (dir.y <= 0)
            {
                dir.y = 0.01f;
            }
            dir = dir.normalized;

            float angle = Vector3.Angle(Vector3.left, dir);
            paoAxis.localEulerAngles = Vector3.forward * (90f - angle);

            // Broach shots start from the broach barrel rather than fireStart.
            Vector3 localPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertBulletLocalPos(cannon_Braoach.position);
            localPos.z = 0;
            if (isSelfOpposite)
            {
                dir *= -1;
            }
            InfoBroachBulletMove info = new InfoBroachBulletMove
            {
                Speed = 1600,
                Dir = dir,
                StartLocalPos = localPos,
                StartPlayerPos = player.PlayerPosition,
                IsOtherPlayer = true,
            };
            BroachCannonComponent.OtherFireCannon(info);
        }
        /// <summary>
        /// Only aims the axis from the direction string; it spawns no bullet.
        /// </summary>
        public void OtherPlayerFireDianCiCannon(string Direction)
        {
            Vector3 dir;
            var dd = Direction.Split('_');
            dir = new Vector3(int.Parse(dd[0]) / 1000f, int.Parse(dd[1]) / 1000f);
            if (dir.y <= 0)
            {
                dir.y = 0.01f;
            }
            dir = dir.normalized;

            float angle = Vector3.Angle(Vector3.left, dir);
            paoAxis.localEulerAngles = Vector3.forward * (90f - angle);
        }
        /// <summary>
        /// Clamps the aim to 30 to 150 degrees from left, which keeps the axis within -60 to 60 on
        /// z. Example: dir (-1, 0.2) is about 11 degrees from left, raised to 30, so z becomes 60.
        /// player.CannonDir is then rebuilt from the clamped rotation, not from the raw input.
        /// </summary>
        public void UpdateBroachCannonDir(Vector3 dir)
        {
            dir.z = 0;
            //暂时制裁坐标偏差
            if (dir.y <= 0)
            {
                dir.y = 0.01f;
            }
            dir = dir.normalized;

            float angle = Vector3.Angle(Vector3.left, dir);
            if (angle > 150)
            {
                angle = 150;
            }
            else if (angle < 30)
            {
                angle = 30;
            }
            paoAxis.eulerAngles = Vector3.forward * (90f - angle);

            player.CannonDir = Quaternion.Euler(paoAxis.eulerAngles) * Vector3.up;
        }
        /// <summary>
        /// Refreshes the part states, then sets the muzzle and barrel sprites from the cannon info.
        /// </summary>
        private void SetCannonInfo_NewBrid(FishCannonInfo info)
        {
            SetCannonState_NewBrid();            
            paoFireSprite.spriteName = $"zd_{(EPos_Color)playerPos}{info.Id + 1}_1";
            paoFireSprite.MakePixelPerfect();
            paoSprite.spriteName = info.cannonBarrel;
            paoSprite.MakePixelPerfect();
        }
        /// <summary>
        /// The normal barrel shows with no lock or with input lock, and the lock icon only with
        /// input lock; lightning lock hides the rate label and the base.
        /// </summary>
        public void SetCannonState_NewBrid()
        {
            paoSprite.transform.localPosition = Vector3.zero;
            paoAxis.localEulerAngles = Vector3.zero;
            paoNormal.SetActive(ingameUserInfo.LockMode == ELockMode.InputLock || ingameUserInfo.LockMode == ELockMode.None);
            paoLock.SetActive(ingameUserInfo.LockMode == ELockMode.InputLock);
            LightningCannonComponent.SetCannonState();
            RangeCannonComponent?.SetCannonState();
            cannonRate.gameObject.SetActive(ingameUserInfo.LockMode != ELockMode.LightningLock);
            paoTai.gameObject.SetActive(ingameUserInfo.LockMode != ELockMode.LightningLock);
        }
        /// <summary>
        /// In Hw the normal barrel shows only with no lock mode, the lock icon stays hidden, and
        /// each special component sets its own state.
        /// </summary>
        public void SetCannonState_Hw()
        {
            paoSprite.transform.localPosition = Vector3.zero;
            paoAxis.localEulerAngles = Vector3.zero;
            paoNormal.SetActive(ingameUserInfo.LockMode == ELockMode.None);
            LightningCannonComponent.SetCannonState();
            paoLock.SetActive(false);
            DoubleCannonComponent.SetCannonState();
            RangeCannonComponent.SetCannonState();
        }
        /// <summary>
        /// 切换当前炮台加速功能开关状态
        /// </summary>
        public void SwitchCannonSpeedUpSkill()
        {
            if (!GameSceneComponent.isNewBridGameContainHw)
            {
                speedUp_Obj.SetActive(ingameUserInfo.IsOpenSpeedUp);
            }
        }
        /// <summary>
        /// 切换当前炮台锁功能开关状态
        /// </summary>
        public void SwitchCannonLockSkill()
        {
            if (!GameSceneComponent.isNewBridGameContainHw)
            {
                paoLock.SetActive(ingameUserInfo.IsLockSkillOpen);
            }
        }

        /// <summary>
        /// With a locked fish that can be hit, the shot uses player.CannonDir and targets the fish,
        /// and the axis is not turned. Otherwise the string is parsed and the axis aimed as in
        /// OtherPlayerFireBroachCannon. No pooled bullet means no shot and no animation.
        /// </summary>
        public void OtherPlayerFire(M_Bullet bulletInfo)
        {
            var lockFish = player.GetComponent<FishLockComponent>().LockedFish;
            Vector3 dir;
            if (lockFish != null && lockFish.IsCanHit)
            {
                dir = player.CannonDir;
                dir = dir.normalized;
            }
            else
            {
                var dd = bulletInfo.Direction.Split('_');
                dir = new Vector3(int.Parse(dd[0]) / 1000f, int.Parse(dd[1]) / 1000f);
                if (dir.y <= 0)
                {
                    dir.y = 0.01f;
                }
                dir = dir.normalized;

                float angle = Vector3.Angle(Vector3.left, dir);
                paoAxis.localEulerAngles = Vector3.forward * (90f - angle);
            }


            Bullet bullet = Game.Scene.GetComponent<BulletComponent>().GetBullet(ingameUserInfo.BulletType, playerPos);
            if (bullet == null)
            {
                return;
            }

            Vector3 localPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertBulletLocalPos(fireStart.position);
            localPos.z = 0;
            // Negated after normalizing, so the shot still has unit length.
            if (isSelfOpposite)
            {
                dir *= -1;
            }
          
            InfoBulletMove info = new InfoBulletMove
            {
                Id = bulletInfo.Id,
                StartLocalPos = localPos,
                Dir = dir,
                Speed = bulletSpeed,
                StartPlayerPos = playerPos,
                IsOtherPlayer = ingameUserInfo.IsOtherPlayer,
                CreateTime = bulletInfo.CreateTime,
            };
            if (lockFish != null && lockFish.IsCanHit)
            {
                info.Target = lockFish;
            }
            bullet.Play(info);
            
            PlayFireAnimation();
        }
        /// <summary>
        /// 回放模式下对象池子弹
        /// </summary>
        public void InitBullet(M_Bullet bulletInfo)
        {
            // The cost is taken from the score first, before the pool is asked for a bullet.
            player.ReduceScore((long)bulletInfo.Pb1B1);
            var dd = bulletInfo.Direction.Split('_');
            Vector3 dir = new Vector3(int.Parse(dd[0]) / 1000f, int.Parse(dd[1]) / 1000f);
            dir.z = 0;
            if (dir.y <= 0)
            {
                dir.y = 0.01f;
            }

            // Here the flip comes before normalizing, and the axis is not turned.
            if (isSelfOpposite)
            {
                dir *= -1;
            }

            dir = dir.normalized;


            Bullet bullet = Game.Scene.GetComponent<BulletComponent>().GetBullet(ingameUserInfo.BulletType, playerPos);
            if (bullet == null)
            {
                return;
            }
            Vector3 localPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertBulletLocalPos(fireStart.position);
            localPos.z = 0;
            InfoBulletMove info = new InfoBulletMove
            {
                Id = bulletInfo.Id,
                StartLocalPos = localPos,
                Dir = dir,
                Speed = bulletSpeed,
                StartPlayerPos = playerPos,
                IsOtherPlayer = ingameUserInfo.IsOtherPlayer,
                CreateTime = bulletInfo.CreateTime,
            };
            // Passes true to Play, unlike the live fire paths, and plays no fire animation or
            // sound.
            bullet.Play(info, true);
        }


        /// <summary>
        /// Kills the running recoil and flash tweens without completing them and restarts from
        /// rest. The barrel dips (Hw: -15 over 0.08 s, other scenes: -20 over 0.1 s) and comes back
        /// through a two-loop yoyo. The flash alpha jumps to 1 and fades to 0 in 0.15 s. In Hw the
        /// flash sprite also recoils from y 150 to 135 and back.
        /// </summary>
        public void PlayFireAnimation()
        {
            tweenAnimation?.Kill(false);
            tweenAnimation_fire?.Kill(false);
            int paoMoveY = -20;
            if(Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == EGameSceneName.Fish_Hw_Game.ToStringEx())
            {
                paoMoveY = -15;
                paoSprite.transform.localPosition = Vector3.zero;
                paoFireSprite.transform.localPosition = new Vector3(0, 150, 0);
                tweenAnimation = paoSprite.transform.DOLocalMoveY(paoMoveY, 0.08f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.OutQuart);
                tweenAnimation_fire= paoFireSprite.transform.DOLocalMoveY(150 + paoMoveY, 0.08f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.OutQuart);
                paoFireSprite.alpha = 1;
                DOTween.To(() => paoFireSprite.alpha, (alpha) => paoFireSprite.alpha = alpha, 0, 0.15f);
                return;
            }
            paoSprite.transform.localPosition = Vector3.zero;
            tweenAnimation = paoSprite.transform.DOLocalMoveY(paoMoveY, 0.1f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.OutQuart);
            paoFireSprite.alpha = 1;
            DOTween.To(() => paoFireSprite.alpha, (alpha) => paoFireSprite.alpha = alpha, 0, 0.15f);
        }

        public void PlayChangePaoAnim()
        {
            int paoMoveY = -20;
            paoSprite.transform.localPosition = Vector3.zero;
            tweenAnimation = paoSprite.transform.DOLocalMoveY(paoMoveY, 0.1f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.OutQuart);
        }

        /// <summary>
        /// Held so the next shot can stop the recoil tweens that are still running.
        /// </summary>
        Tweener tweenAnimation;
        Tweener tweenAnimation_fire;

        /// <summary>
        /// Aims along dir and, if isCanFire, fires; returns whether a bullet left. A normal seat
        /// gets y raised to at least 0.01 and a world angle measured from left. An opposite seat
        /// gets y pushed to at most -0.01 and a local angle measured from right. Example: opposite
        /// dir (0, -1) is 90 degrees from right, so local z is 0.
        /// </summary>
        public bool UpdatePaoDirAndFire(Vector3 dir, int bulletId, bool isCanFire)
        {
            dir.z = 0;
            if (isSelfOpposite)
            {
                if (dir.y >= 0)
                {
                    dir.y = -0.01f;
                }
            }
            else
            {
                if (dir.y <= 0)
                {
                    dir.y = 0.01f;
                }
            }

            // CannonDir keeps the clamped vector before normalizing.
            player.CannonDir = dir;

            dir = dir.normalized;

            if (isSelfOpposite)
            {
                float angle = Vector3.Angle(Vector3.right, dir);
                paoAxis.localEulerAngles = Vector3.forward * (90f - angle);
            }
            else
            {
                float angle = Vector3.Angle(Vector3.left, dir);
                paoAxis.eulerAngles = Vector3.forward * (90f - angle);
            }



            if (isCanFire)
            {
                return Fire(dir, bulletId);
            }
            return isCanFire;
        }

        /// <summary>
        /// Spawns a pooled bullet at the muzzle and returns false when the pool has none. For a
        /// seat not flagged IsOtherPlayer, the locked fish becomes the target only if it can still
        /// be locked from FirePos; otherwise the lock is dropped. It then plays the recoil and the
        /// seat's fire sound.
        /// </summary>
        bool Fire(Vector3 dir, int bulletId)
        {
            FishLockComponent fishLockComponent = player.GetComponent<FishLockComponent>();
            Bullet bullet = Game.Scene.GetComponent<BulletComponent>().GetBullet(ingameUserInfo.BulletType, playerPos);
            if (bullet == null)
            {
                return false;
            }

            Vector3 localPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertBulletLocalPos(fireStart.position);
            localPos.z = 0;
           
            InfoBulletMove info = new InfoBulletMove
            {
                Id = bulletId,
                StartLocalPos = localPos,
                Dir = dir,
                Speed = bulletSpeed,
                StartPlayerPos = playerPos,
                IsOtherPlayer = ingameUserInfo.IsOtherPlayer,
            };

            if (!ingameUserInfo.IsOtherPlayer)
            {
                if (fishLockComponent.LockedFish != null && fishLockComponent.LockedFish.IsCanLock(FirePos))
                {
                    info.Target = fishLockComponent.LockedFish;
                }
                else if (fishLockComponent.LockedFish != null)
                {
                    fishLockComponent.LockedFish = null;
                }
            }
            
            bullet.Play(info);

           
            PlayFireAnimation();
            MusicSoundComponent.Instance.PlaySound(ingameUserInfo.Fire_Sound);
            return true;
        }
        
        public Vector3 GetPaoAxisWorldPos()
        {
            return paoAxis.position;
        }
    }
}
