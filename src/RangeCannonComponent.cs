/*
 * Drives a range cannon that locks onto a fish. It keeps a target, aims the player's cannon at it,
 * draws a line and sight for the local player, and fires on a 0.3 second timer. StartLock sets the
 * target and start position. Update counts the timer down and, while the target is lockable,
 * Update_FrontStar aims and sizes the line. UpdateUI then runs every third frame, or when the
 * timer is ready, to decide on firing. Fire uses the FishLockComponent's locked fish rather than
 * this target, takes a range bullet and plays the recoil and flash.
 */
using ETModel;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

namespace ETHotfix
{
    public class RangeCannonComponent :Component
    {
        private Transform trans;
        private GameObject FrontSight_Obj;
        /// <summary>
        /// Fire position captured at StartLock. Distances, aim and IsCanLock checks are all
        /// measured from it.
        /// </summary>
        private Vector3 startPos;
        private Player player;
        private Fish target;

        /// <summary>
        /// fireFrequency is the cooldown. timer counts down from it, and a value under 0.01 means a
        /// shot is ready.
        /// </summary>
        private float fireFrequency;
        private float timer;
        private FishPrefabManagerComponent fishPrefabManager;
        private UISprite paoFireSprite;
        private Spine.Unity.SkeletonAnimation FrontSight;

        /// <summary>
        /// True for the local player. Only then are the sight and line shown and shots fired from
        /// UpdateUI.
        /// </summary>
        private bool IsSelf;

        private UserCanonComponent UserCanon;

        CoroutineManager coroutineManager;

        private UISprite line_sprite;
        private Transform cannon;

        private Tweener tweenAnimation;

        private Tweener tweenAnimation_fire_alpha;

        /// <summary>
        /// Must be added as a child of a UserCanonComponent, because the player and the fire
        /// position are read from that parent.
        /// </summary>
        public void Awake(GameObject gameObject, GameObject frontSight_Obj)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;

            FrontSight_Obj = frontSight_Obj;

            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            UserCanon=GetParent<UserCanonComponent>();
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            player = UserCanon.player;
            IsSelf = !player.InfoInGameUser.IsOtherPlayer;

            // Starts full, so the first shot waits one whole cooldown.
            timer = fireFrequency = 0.3f;
            
            paoFireSprite = trans.Find("cannon_tmp/fire").GetComponent<UISprite>();
            //特效初始化
            cannon = trans.Find("cannon_tmp");

            line_sprite = trans.Find("line").GetComponent<UISprite>();

            FrontSight = FrontSight_Obj.transform.Find("spine_anim").GetComponent<Spine.Unity.SkeletonAnimation>();
        }

        public void SetCannonState()
        {
            // Visible only in range cannon lock mode and outside any special cannon state.
            GameObject.SetActive(player.InfoInGameUser.LockMode == ELockMode.RangeCannonLock && !player.InfoInGameUser.IsSpecialCannonState);
            FrontSight_Obj.gameObject.SetActive(false);
            RefreshLineLength(0);
            paoFireSprite.alpha = 0;
            // Only z is cleared here. x and y keep the last fire position until the next
            // StartLock.
            startPos.z = 0;
        }

        public void StartLock(Fish target)
        {
            // Locking the same fish again changes nothing, so the sight animation is not
            // restarted.
            if(this.target != target)
            {
                this.target = target;
                startPos = UserCanon.FirePos;
                player.InfoInGameUser.LockFishInstanceId = target.Id;
                if (IsSelf)
                {
                    PlayFrontSight();
                }
            }
        }

        private void RefreshLineLength(int length)
        {
            // A nonzero length is reduced by 150 to give the sprite height, so 600 gives a 450
            // high line. Zero hides the line.
            if (length!=0)
            {
                line_sprite.gameObject.SetActive(true);
                line_sprite.height = length - 150;
            }
            else
            {
                line_sprite.height = length;
                line_sprite.gameObject.SetActive(false);
            }
        }

        private void PlayFrontSight()
        {
            FrontSight_Obj.gameObject.SetActive(true);
            FrontSight.Initialize(true);
            FrontSight.transform.gameObject.SetActive(true);

            // Passing 1 only makes the line visible. Update_FrontStar sets the real length on its
            // next run.
            RefreshLineLength(1);
            FrontSight.AnimationState.SetAnimation(0, "animation2", true);
        }

        public void CloseLock()
        {
            GameObject.SetActive(false);
            target = null;
            FrontSight_Obj.gameObject.SetActive(false);
            RefreshLineLength(0);
        }

        public void Update()
        {
            if (!GameObject.activeSelf)
                return;
            // The countdown stops once at or below 0.01, so the timer stays ready until UpdateUI
            // resets it.
            if (timer > 0.01f)
            {
                timer -= Time.deltaTime;
            }
            if (target!=null)
            {
                if (target.IsCanLock(startPos))
                {
                    LockDir_Info lockDir_Info = Update_FrontStar();
                    int frameintervalAtom = 3;
                    // Runs every third frame, and also on any frame where the timer is ready, so a
                    // due shot is not held back.
                    if (Time.frameCount % frameintervalAtom == 0 ||timer < 0.01f)
                        UpdateUI(lockDir_Info);
                }
                else
                {
                    // When the target can no longer be locked, the sight and line are hidden and
                    // the target is dropped until StartLock.
                    FrontSight_Obj.gameObject.SetActive(false);
                    RefreshLineLength(0);
                    target = null;
                }
            }
        }

        /// <summary>
        /// 更新准星
        /// </summary>
        /// <returns></returns>
        private LockDir_Info Update_FrontStar()
        {
            // Distance is in world units with z ignored. For example, a target at (300,400) from a
            // start at the origin gives length 500 and direction (0.6,0.8).
            Vector3 target = this.target.LockPosition;
            target.z = 0;
            Vector3 lockDir = target - startPos;
            lockDir.z = 0;
            int length=(int)lockDir.magnitude;
            lockDir = lockDir.normalized;
            
            // Beyond fishPrefabManager.Diagonal the sight is hidden and a zero direction is
            // returned.
            if (length > fishPrefabManager.Diagonal)
            {
                FrontSight_Obj.SetActive(false);
                lockDir = Vector3.zero;
                RefreshLineLength(0);
            }
            else
            {
                UpdatePaoDirAndFire(lockDir);
                if (IsSelf)
                {
                    FrontSight_Obj.SetActive(true);
                    FrontSight.transform.position = target;
                    FrontSight.transform.gameObject.SetActive(true);

                    // The line uses local-space distance, while length above is in world units, so
                    // the two differ when the transform is scaled.
                    int length_t = GetLength(target, startPos);
                    RefreshLineLength(length_t);
                }
            }

            return new LockDir_Info() { Length = length, Direction = lockDir };
        }

        private void UpdateUI(LockDir_Info info)
        {
            // A target that is too far is dropped here, after Update_FrontStar has already hidden
            // the sight.
            if (info.Length > fishPrefabManager.Diagonal)
            {
                RefreshLineLength(0);
                target = null;

                return;
            }
            // Other players always pass this check. The local player needs auto fire on, or the
            // mouse held while input is not masked.
            if ((player.InfoInGameUser.IsOtherPlayer || IsCanFire_Self()))
            {
                if (IsSelf)
                {
                        if (timer < 0.01f)
                        {
                        
                            // UpdateLock may switch to an affordable rate first, so IsCanFire(8)
                            // is checked again and the same tick can still fire. The timer is
                            // reset whether or not a shot happens.
                            UpdateLock();
                        timer = fireFrequency;
                            if (player.InfoInGameUser.IsCanFire(8))
                            {
                                Fire();
                            // Each local shot also reports the target fish's instance id to
                            // LockSkillFish with argument 4.
                            FishHelper.LockSkillFish(this.target.FishInfo.FishInstanceID, 4);
                            }
                        }
                }
                else
                {
                    // For other players no shot is made here; only the timer is cycled.
                    if (timer < 0.01f)
                    {
                        timer = fireFrequency;
                    }
                }
            }
        }

        private bool IsCanFire_Self()
        {
            // Also returns false when the target can no longer be locked from startPos.
            if (IsSelf && player.IsCanFire && target.IsCanLock(startPos))
            {
                if (player.InfoInGameUser.IsAutoFireOpen || ((Input.GetMouseButtonDown(0) || Input.GetMouseButton(0)) && !Game.Scene.GetComponent<FishInputComponent>().Mask))
                {
                    return true;
                }
            }
            return false;
        }

        private int GetLength(Vector3 target ,Vector3 startPos)
        {
            // Both points are converted into this transform's local space, so the distance matches
            // the units of the child line sprite's height.
            Vector3 targetPos = trans.InverseTransformPoint(target);
            Vector3 firePos = trans.InverseTransformPoint(startPos);
            return (int)(targetPos - firePos).magnitude;
        }

        private void UpdateLock()
        {
            // The 8 matches the multiplier charged in Fire. If a shot is unaffordable, the rate is
            // lowered when possible. Otherwise the no-money sound plays, the broke gift bag may
            // pop up, and the auto skill stops.
            if (!player.InfoInGameUser.IsCanFire(8))
            {
                if (player.InfoInGameUser.IsCanSwitchCannon(8))
                {
                    player.AutoChangeCannonRate(8);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_no_money", 1f);
                    //提示弹出store
                    if (FishHelper.IsShowShop)
                    {
                        Game.EventSystem.Run<bool>(SendMsgEvent.AutoPopupBrokeGiftBag, true);
                    }
                    Game.Scene.GetComponent<InGameToolComponent>()?.GetComponent<Lw_UserSkillComponent>().StopAuto();
                }
            }
        }

        /// <summary>
        /// 别人开火更新炮的方向
        /// </summary>
        public void OtherPlayerFireUpdatePaoDir()
        {
            // Aims at the FishLockComponent's locked fish, not this target, and does nothing when
            // no fish is locked.
            var lockCom = player.GetComponent<FishLockComponent>();
            if (lockCom.LockedFish != null)
            {
                Vector3 target = lockCom.LockedFish.LockPosition;
                target.z = 0;
                Vector3 lockDir = target - startPos;
                lockDir.z = 0;
                lockDir = lockDir.normalized;
                UpdatePaoDirAndFire(lockDir);
            }
                
        }

        public void Fire()
        {
            var lockCom = player.GetComponent<FishLockComponent>();
            // With no bullet available there is no shot and no charge.
            Range_Bullet bullet = Game.Scene.GetComponent<BulletComponent>().GetRangeBullet();
            if(bullet == null)
            {
                return;
            }
            InfoRangeBulletInfo info = new InfoRangeBulletInfo();
            info.StartPlayerPos = player.PlayerPosition;
            info.IsOtherPlayer = player.InfoInGameUser.IsOtherPlayer;
            info.pb = player.InfoInGameUser.CurCannonScore;
            // Only a locked fish that can be hit produces a shot. Otherwise the bullet just taken
            // is recycled unused.
            if (lockCom.LockedFish!=null && lockCom.LockedFish.IsCanHit)
            {
                info.HitFish = new List<Fish>();
                info.HitFish_Id = new List<long>();
                info.Target = lockCom.LockedFish;
                // The hit fish and their ids are both collected from the locked fish's lock
                // position at the moment of firing.
                info.HitFish.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishRangeCannon(lockCom.LockedFish.LockPosition));
                info.HitFish_Id.AddRange(Game.Scene.GetComponent<FishComponent>().GetActiveFishIdsRangeCannon(lockCom.LockedFish.LockPosition));
                info.TargetFishPos = lockCom.LockedFish.LockPosition;
                if (IsSelf)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_range_cannon_fire", 1f);
                    // Only the local player is charged, at CurCannonScore times 8, so 100 per shot
                    // costs 800.
                    player.Fire(player.InfoInGameUser.CurCannonScore * 8);
                    Game.EventSystem.Run(SendMsgEvent.HideGameOutTimeQuit);
                }
                bullet.Play(info);
                PlayFireAnimation();
            }
            else
            {
                bullet.RecycleBullet();
            }
        }

        /// <summary>
        /// 更新炮的方向
        /// </summary>
        /// <param name="dir"></param>
        private void UpdatePaoDirAndFire(Vector3 dir)
        {
            // y is forced to at least 0.01 toward the player's side (negative for an opposite
            // seat). For a normal seat, (1,-0.5) becomes (1,0.01). CannonDir stores this clamped
            // value before it is normalized.
            dir.z = 0;
            if (UserCanon.isSelfOpposite)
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
            player.CannonDir = dir;
            dir = dir.normalized;
            if (UserCanon.isSelfOpposite)
            {
                // Vector3.Angle is unsigned, 0 to 180, so 90 minus it gives -90 to 90. For a
                // normal seat, aiming straight up is 90 from left and gives 0 rotation.
                UserCanon.paoAxis.localEulerAngles = Vector3.forward * ( 90 - Vector3.Angle(Vector3.right, dir));
            }
            else
            {
                UserCanon.paoAxis.eulerAngles = Vector3.forward * ( 90 - Vector3.Angle(Vector3.left, dir));
            }
        }

        public void PlayFireAnimation()
        {
            // Kills running tweens so a quick refire restarts the recoil and flash from the rest
            // position.
            if(tweenAnimation!=null)
            tweenAnimation.Kill();
            if (tweenAnimation_fire_alpha != null)
                tweenAnimation_fire_alpha.Kill();
            int yOffset = -20;
            float yPosValue = 40;
            // The Fish_Hw_Game scene rests the cannon at 77 and recoils 40, instead of 40 and 20.
            if(Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene== "Fish_Hw_Game")
            {
                yOffset = -40;
                yPosValue = 77;
            }
            cannon.localPosition = new Vector3(0, yPosValue, 0);
            paoFireSprite.alpha = 1;
            if (GameObject.activeSelf)
            {
                // Two yoyo loops move the cannon down by the offset and back, 0.26 seconds in
                // total.
                tweenAnimation = cannon.DOLocalMoveY(yPosValue + yOffset,0.13f)
                .SetEase(Ease.OutQuart)
                .SetLoops(2, LoopType.Yoyo);

                coroutineManager.StartCoroutine(PlayFire());
            }
        }

        /// <summary>
        /// 播放指替换炮的动画（不显示特效)
        /// </summary>
        public void PlayPaoAnim()
        {
            // Same recoil as PlayFireAnimation but without the flash, and the alpha tween is left
            // running.
            if (tweenAnimation != null)
                tweenAnimation.Kill();
            int yOffset = -20;
            float yPosValue = 40;
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                yOffset = -40;
                yPosValue = 77;
            }
            cannon.localPosition = new Vector3(0, yPosValue, 0);

            tweenAnimation = cannon.DOLocalMoveY(yPosValue + yOffset, 0.13f)
            .SetEase(Ease.OutQuart)
            .SetLoops(2, LoopType.Yoyo);
        }

        IEnumerator PlayFire()
        {
            // The flash stays at full alpha for 0.1 seconds, then fades to 0 over 0.15 seconds.
            yield return new WaitForSeconds(0.1f);

            tweenAnimation_fire_alpha = DOTween.To(() => paoFireSprite.alpha, (alpha) => paoFireSprite.alpha = alpha, 0, 0.15f)
           .SetEase(Ease.Linear);
        }
    }
    /// <summary>
    /// Result of Update_FrontStar: the whole-unit world distance and the unit direction, which is
    /// zero when out of range.
    /// </summary>
    public class LockDir_Info
    {
        public int Length { get; set; }
        public Vector3 Direction { get; set; }
    }
}
