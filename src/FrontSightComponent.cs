/*
 * Drives a lock-on sight that follows a target fish and aims and fires the player's cannon at it.
 * StartStar records the cannon's fire position and the target, then shows the sight with an intro
 * animation or straight in its loop. While the sight is active, Update counts down the fire timer
 * and gets a direction from UpdateUI each frame. On every third frame, or when a shot is due, it
 * aims and may fire. CloseLock, or a target that can no longer be locked, hides the sight, drops
 * the target and releases any skill lock sent earlier with LockSkillFish(0, 1).
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FrontSightComponentAwakeSystem : AwakeSystem<FrontSightComponent>
    {
        public override void Awake(FrontSightComponent self)
        {
            self.Awake();
        }
    }
    [HideInHierarchy]
    /// <summary>
    /// 前星
    /// </summary>
    public class FrontSightComponent : Component
    {
        private UILabel lineLabel;
        private Transform lineRotation;
        private Transform trans;
        private Vector3 startPos;//准星起始位置
        private Fish target;//目标

        /// <summary>
        /// Base interval between shots in seconds; a shot sets timer to fireFrequency divided by
        /// SpeedUp(), e.g. 0.2 / 2 = 0.1 seconds.
        /// </summary>
        private float fireFrequency;
        private float timer;//上次发射时间

        private Player player;
        private Spine.Unity.SkeletonAnimation FrontSight;//骨骼动画

        private CoroutineManager coroutineManager;//协程
        private FishPrefabManagerComponent fishPrefabManager;

        /// <summary>
        /// Set only after a skill lock request has been sent for a target, so StopFire knows
        /// whether a release is owed.
        /// </summary>
        private Fish old_target = null;


        public void Awake()
        {
            GameObject = this.GetParent<CannonShow>().Transform.Find("star_target").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            trans = GameObject.transform;

            FrontSight = trans.Find("spine_anim").GetComponent<Spine.Unity.SkeletonAnimation>();
            FrontSight.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.FrontStar;

            // line_target is optional; every use of the line label is guarded by a null check on
            // lineRotation.
            if (trans.Find("line_target") != null)
            {
                lineRotation = trans.Find("line_target");
                lineLabel = lineRotation.Find("start_target").GetComponent<UILabel>();
                lineLabel.fontSize = 50;
            }

            GameObject.SetActive(false);
            // The Spine object is initialized and then hidden, so StartStar only has to
            // re-initialize and show it.
            FrontSight.Initialize(true);
            FrontSight.gameObject.SetActive(false);

            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();

            // The player is looked up by the parent's seat position from PlayerComponent instead
            // of being read from the parent.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.GetParent<CannonShow>().PlayerPosition);

            // Starting timer at the full interval means the first shot waits up to 0.2 seconds of
            // active time.
            timer = fireFrequency = 0.2f;
        }

        /// <summary>
        /// True when StartStar was called without the intro animation; only then does Update send a
        /// skill lock request for a new target.
        /// </summary>
        bool IsNewLock = false;

        public void StartStar(Fish target, bool IsPlayAnim = true)
        {
            IsNewLock = !IsPlayAnim;
            // startPos is taken from the cannon at lock time with z flattened, and all later
            // aiming is measured from this fixed point.
            startPos = this.GetParent<CannonShow>().GetComponent<UserCanonComponent>().FirePos;
            startPos.z = 0.0f;
            this.target = target;

            if (lineRotation != null)
            {
                lineRotation.position = startPos;
            }
            GameObject.SetActive(true);

            //开始锁定
            if (IsPlayAnim)
            {
                coroutineManager.StartCoroutine(PlayFrontSightAnim());
            }
            else
            {
                FrontSight.Initialize(true);
                FrontSight.gameObject.SetActive(true);
                FrontSight.AnimationState.SetAnimation(0, "animation2", true);
            }

            UpdateUI();

        }
        /// <summary>
        /// Plays "animation1" once, waits for its length taken from the track entry's start and
        /// end, then loops "animation2".
        /// </summary>
        IEnumerator PlayFrontSightAnim()
        {
            FrontSight.Initialize(true);
            FrontSight.gameObject.SetActive(true);
            Spine.TrackEntry t = FrontSight.AnimationState.SetAnimation(0, "animation1", false);
            float time = t.AnimationEnd - t.AnimationStart;
            yield return new WaitForSeconds(time);
            FrontSight.AnimationState.SetAnimation(0, "animation2", true);
        }
        /// <summary>
        /// 关闭锁定状态
        /// </summary>
        public void CloseLock()
        {
            // Hiding the GameObject also stops Update, which returns early while the object is
            // inactive.
            GameObject.SetActive(false);
            this.target = null;
            StopFire();
        }
        /// <summary>
        /// 停止发射
        /// </summary>
        private void StopFire()
        {
            FrontSight.gameObject.SetActive(false);
            if (lineRotation != null)
            {
                lineLabel.text = string.Empty;
            }

            if (old_target != null)
            {
                //解禁
                FishHelper.LockSkillFish(0, 1);
                old_target = null;
            }
        }
        /// <summary>
        /// 更新UI数据
        /// </summary>
        private Vector3 UpdateUI()
        {
            // Direction and distance are computed in world space flattened to z = 0, and the
            // distance is truncated to an int.
            Vector3 targetPos = target.LockPosition;
            targetPos.z = 0.0f;

            var direction = (target.LockPosition - startPos);
            direction.z = 0.0f;

            //计算距离
            int Distance = (int)direction.magnitude;

            direction = direction.normalized;
            //前星位置
            if (Game.Scene.GetComponent<PlayerComponent>().IsSelf(player.PlayerPosition))
            {
                FrontSight.gameObject.SetActive(true);
                var tmp = trans.InverseTransformPoint(targetPos);
                tmp.z = 0.0f;
                FrontSight.transform.localPosition = tmp;
            }
            else
            {
                FrontSight.gameObject.SetActive(false);
            }
            //线圈旋转
            if (lineRotation != null)
            {
                // One dash per 40 local units between start and target, e.g. a 130-unit gap gives
                // 3 dashes; under 40 leaves the label empty.
                int line_num = GetLength(targetPos, startPos) / 40;

                // Vector3.Angle is unsigned, so the sign comes from direction.x: negative x
                // rotates about forward, otherwise about back.
                lineRotation.eulerAngles = (direction.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, direction);

                if (line_num > 0)
                {
                    lineLabel.text = string.Empty.PadRight(line_num, '-');
                }
                else
                {
                    lineLabel.text = string.Empty;
                }
                if (Distance > fishPrefabManager.Diagonal)
                {
                    lineLabel.text = string.Empty;
                }
            }
            // Beyond fishPrefabManager.Diagonal the target counts as out of range: the label is
            // cleared and a zero direction is returned, which Update treats as "do not aim or
            // fire".
            if (Distance > fishPrefabManager.Diagonal)
            {
                direction = Vector3.zero;
            }

            return direction;
        }
        /// <summary>
        /// Measured in this transform's local space, unlike the world-space Distance in UpdateUI.
        /// </summary>
        private int GetLength(Vector3 target, Vector3 startPos)
        {
            return (int)(trans.InverseTransformPoint(target) - trans.InverseTransformPoint(startPos)).magnitude;
        }

        public void Update()
        {
            if (!GameObject.activeSelf)
            {
                return;
            }
            //更新计时器
            if (timer > 0.01f)
            {
                timer -= Time.deltaTime;
            }

            if (target == null)
            {
                return;
            }
            //更新目标前星的UI位置
            Vector3 direction = UpdateUI();
            // Aiming runs every third frame, and also on any frame where a shot is due, so firing
            // is not held back by the frame filter.
            if (Time.frameCount % 3 == 0 || timer < 0.01f)
            {
                if (direction != Vector3.zero)
                {
                    if (target.IsCanLock(startPos))
                    {
                        #region 首次锁定打开
                        // A skill lock is sent once per new target, only for the own fire-capable
                        // player and only after a lock started without the intro animation.
                        if (IsNewLock && old_target != target && !player.InfoInGameUser.IsOtherPlayer && player.IsCanFire )
                        {
                            FishHelper.LockSkillFish(target.FishInfo.FishInstanceID, 1);
                            old_target = target;
                        }
                        #endregion

                        // With auto fire on, the cannon shoots whenever a shot is due; otherwise
                        // it fires on a left mouse press or hold, unless FishInputComponent.Mask
                        // is set.
                        if (timer < 0.01f && !player.InfoInGameUser.IsOtherPlayer && player.IsCanFire)
                        {
                            //是否开启了自动发炮
                            if (player.InfoInGameUser.IsAutoFireOpen)
                            {
                                player.UpdatePaoDirAndFire(direction, true);
                                timer = fireFrequency / player.InfoInGameUser.SpeedUp();
                            }
                            else if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0))
                            {
                                if (!Game.Scene.GetComponent<FishInputComponent>().Mask)
                                {
                                    player.UpdatePaoDirAndFire(direction, true);
                                    timer = fireFrequency / player.InfoInGameUser.SpeedUp();
                                }
                            }
                        }

                        // Called on every pass with false to keep the cannon turned toward the
                        // target even when no shot is fired.
                        player.UpdatePaoDirAndFire(direction, false);
                    }
                    else
                    {
                        // When the fish can no longer be locked from startPos, the same teardown
                        // as CloseLock runs.
                        if (target != null)
                        {
                            GameObject.SetActive(false);
                            this.target = null;
                            StopFire();
                        }
                    }
                }
            }

        }
    }
}
