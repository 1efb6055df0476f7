/*
 * Moves one pooled bullet across the rectangle stored in the static Boundry, bouncing off its
 * edges, and can home in on a target fish. BulletAwakeSystem sets the bullet up once and removes
 * it from the event system. Play adds it back so BulletUpdateSystem drives Update each frame, and
 * ResetBullet removes it again, hides it and clears MoveInfo. Play can also place the bullet as if
 * it had already flown for 2 to 8 seconds, by replaying its bounces in CalculateStartPostion. When
 * a locked target is within 50 units, UpdataLockFish plays a net, may call RequestHitFish on the
 * shooter's HandleFishComponent and returns the bullet to BulletComponent.
 */
using ETModel;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class BulletAwakeSystem : AwakeSystem<Bullet, GameObject, EBulletType, ENetType>
    {
        public override void Awake(Bullet self, GameObject gameObject, EBulletType eBulletType, ENetType eNetType)
        {
            self.Awake(gameObject, eBulletType, eNetType);
        }
    }

    [ObjectSystem]
    public class BulletUpdateSystem : UpdateSystem<Bullet>
    {
        public override void Update(Bullet self)
        {
            self.Update();
        }
    }

    [HideInHierarchy]
    public class Bullet : Entity
    {
        /// <summary>
        /// Shared by all bullets: x is the left edge, y the bottom, z the right and w the top, in
        /// the bullets' local space, as Update and CalculateStartPostion compare them.
        /// </summary>
        public static Vector4 Boundry { get; set; }

        public EBulletType BulletType { get; set; }

        public ENetType NetType { get; set; }

        /// <summary>
        /// Valid only while MoveInfo is set, that is between Play and ResetBullet.
        /// </summary>
        public EPlayerPosition PlayerPos
        {
            get
            {
                return MoveInfo.StartPlayerPos;
            }
        }

        public InfoBulletMove MoveInfo { get; protected set; }

        private Transform trans;
        public Transform Transform
        {
            get
            {
                return trans;
            }
        }

        /// <summary>
        /// Direction used for the last rotation update; Update recomputes the rotation only when
        /// MoveInfo.Dir differs from it.
        /// </summary>
        private Vector3 last_dir;
        /// <summary>
        /// Target position in bullet local space, written in Update and read again by
        /// UpdataLockFish in the same frame.
        /// </summary>
        private Vector3 fishPosition;
        private BoxCollider boxCollider;

        private FishNetComponent fishNetComponent;
        private BulletComponent bulletComponent;
        private UISpriteAnimation spriteAnimation;

        public void Awake(GameObject gameObject, EBulletType eBulletType, ENetType eNetType)
        {
            this.GameObject = gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            BulletType = eBulletType;
            NetType = eNetType;
            boxCollider = trans.GetComponentInChildren<BoxCollider>();
            // Keeps the box's x and y size but stretches its depth to 40000, so overlaps do not
            // depend on differences in z.
            boxCollider.size = new Vector3(boxCollider.size.x, boxCollider.size.y, 40000f);
            fishNetComponent = Game.Scene.GetComponent<FishNetComponent>();
            bulletComponent = Game.Scene.GetComponent<BulletComponent>();
            // Only prefabs with a "hw_bullet" child get a sprite animation; for the rest
            // spriteAnimation stays null and Play skips it.
            if (trans.Find("hw_bullet") != null)
            {
                spriteAnimation = trans.Find("hw_bullet").GetComponent<UISpriteAnimation>();
            }
            this.AddComponent<BulletTriggerComponent>();
            // Taken out of the event system right away, so a freshly built bullet gets no Update
            // calls until Play.
            Game.EventSystem.Remove(InstanceId);
        }

        public void ResetBullet()
        {
            Game.EventSystem.Remove(InstanceId);
            GameObject.SetActive(false);
            // Parked at 5000 on each local axis while inactive; with MoveInfo cleared, Update
            // returns early and IsEffective is false.
            trans.localPosition = Vector3.one * 5000;
            MoveInfo = null;
        }

        public void SetFishTarget(Fish fish)
        {
            // Requires MoveInfo to be set, so it is valid only after Play.
            MoveInfo.Target = fish;
        }

        public void Play(InfoBulletMove bulletMoveInfo, bool isCalCulatePosition = true)
        {
            GameObject.SetActive(true);
            // Re-registering with the event system resumes Update calls; MoveInfo is assigned in
            // the same call, before the next frame's Update.
            Game.EventSystem.Add(this);
            this.MoveInfo = bulletMoveInfo;
            if (spriteAnimation != null)
            {
                spriteAnimation.Play();
            }
            if (isCalCulatePosition)
            {
                // The bullet is placed where it would be after a random 2 to 8 seconds of flight
                // from StartLocalPos, bounces included.
                CalculateStartPostion(UnityEngine.Random.Range(2f, 8f));
                return;
            }
            // Without the replay the bullet starts exactly at StartLocalPos, rotated to face Dir.
            trans.localPosition = MoveInfo.StartLocalPos;
            // The z rotation is the angle between up and Dir, taken negative (around back) when
            // Dir.x is zero or more, so a bullet heading right turns clockwise from up.
            trans.localEulerAngles = (MoveInfo.Dir.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, MoveInfo.Dir);
        }

        private Vector3 dir = Vector3.zero;
        private Vector3 startLocalPos = Vector3.zero;
        private Vector3 tempLocalPos = Vector3.zero;

        /// <summary>
        /// Replays the flight one wall at a time. Each pass works out how long the point needs to
        /// reach the nearer of the two walls it is heading toward, reflects the matching component
        /// of dir and adds that time. When time passes deltaTime, tempLocalPos, time1 and
        /// MoveInfo.Dir hold the start, start time and direction of the last segment, and the
        /// bullet goes to tempLocalPos + Dir * Speed * (deltaTime - time1).
        /// </summary>
        private void CalculateStartPostion(float deltaTime)
        {
            if (deltaTime < 0)
            {
                deltaTime = 0;
            }
            dir = MoveInfo.Dir;
            startLocalPos = MoveInfo.StartLocalPos;
            tempLocalPos = startLocalPos;
            time = 0;
            // Example: Boundry (-100, -50, 100, 50), start (0, 0), Dir (1, 0), Speed 100,
            // deltaTime 3. The first pass reaches the right wall at time 1 and flips to (-1, 0).
            // The second starts at (100, 0) with time1 = 1 and reaches the left wall at time 3.
            // The bullet is then put at (100, 0) + (-1, 0) * 100 * 2 = (-100, 0).
            while (deltaTime > time)
            {
                tempLocalPos = startLocalPos;
                time1 = time;
                MoveInfo.Dir = dir;
                speedX = Mathf.Abs(dir.x) * MoveInfo.Speed;
                speedY = Mathf.Abs(dir.y) * MoveInfo.Speed;
                // A zero y component is handled as moving down, and a zero x component as moving
                // right.
                if (dir.y > 0)
                {
                    if (dir.x >= 0)
                    {
                        // tmpTiem is the time to the top wall and tmpTiem1 the time to the right
                        // wall; a zero speed component divides to infinity, so that wall is never
                        // the nearer one.
                        tmpTiem = (Boundry.w - startLocalPos.y) / speedY;
                        tmpTiem1 = (Boundry.z - startLocalPos.x) / speedX;
                        if (tmpTiem < tmpTiem1)
                        {
                            dir.y = -Mathf.Abs(dir.y);
                            startLocalPos.x = startLocalPos.x + tmpTiem * speedX;
                            startLocalPos.y = Boundry.w;
                            time += tmpTiem;
                        }
                        else
                        {
                            dir.x = -Mathf.Abs(dir.x);
                            startLocalPos.y = startLocalPos.y + tmpTiem1 * speedY;
                            startLocalPos.x = Boundry.z;
                            time += tmpTiem1;
                        }
                    }
                    else
                    {
                        // When moving left and up, the nearer of the top and left walls is hit.
                        tmpTiem = (Boundry.w - startLocalPos.y) / speedY;
                        tmpTiem1 = (startLocalPos.x - Boundry.x) / speedX;
                        if (tmpTiem < tmpTiem1)
                        {
                            dir.y = -Mathf.Abs(dir.y);
                            startLocalPos.x = startLocalPos.x - tmpTiem * speedX;
                            startLocalPos.y = Boundry.w;
                            time += tmpTiem;
                        }
                        else
                        {
                            dir.x = Mathf.Abs(dir.x);
                            startLocalPos.y = startLocalPos.y + tmpTiem1 * speedY;
                            startLocalPos.x = Boundry.x;
                            time += tmpTiem1;
                        }
                    }
                }
                else
                {
                    if (dir.x >= 0)
                    {
                        // Moving right and down or flat: tmpTiem is the time to the right wall,
                        // tmpTiem1 the time to the bottom wall.
                        tmpTiem = (Boundry.z - startLocalPos.x) / speedX;
                        tmpTiem1 = (startLocalPos.y - Boundry.y) / speedY;
                        if (tmpTiem < tmpTiem1)
                        {
                            dir.x = -Mathf.Abs(dir.x);
                            startLocalPos.y = startLocalPos.y - tmpTiem * speedY;
                            startLocalPos.x = Boundry.z;
                            time += tmpTiem;
                        }
                        else
                        {
                            dir.y = Mathf.Abs(dir.y);
                            startLocalPos.y = Boundry.y;
                            startLocalPos.x = startLocalPos.x + tmpTiem1 * speedX;
                            time += tmpTiem1;
                        }
                    }
                    else
                    {
                        // When moving left and down, the nearer of the left and bottom walls is
                        // hit.
                        tmpTiem = (startLocalPos.x - Boundry.x) / speedX;
                        tmpTiem1 = (startLocalPos.y - Boundry.y) / speedY;
                        if (tmpTiem < tmpTiem1)
                        {
                            dir.x = Mathf.Abs(dir.x);
                            startLocalPos.y = startLocalPos.y - tmpTiem * speedY;
                            startLocalPos.x = Boundry.x;
                            time += tmpTiem;
                        }
                        else
                        {
                            dir.y = Mathf.Abs(dir.y);
                            startLocalPos.y = Boundry.y;
                            startLocalPos.x = startLocalPos.x - tmpTiem1 * speedX;
                            time += tmpTiem1;
                        }
                    }
                }
            }
            trans.localPosition = tempLocalPos + MoveInfo.Dir * MoveInfo.Speed * (deltaTime - time1);
            trans.localEulerAngles = (MoveInfo.Dir.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, MoveInfo.Dir);
        }

        public void Update()
        {
            if (MoveInfo == null)
            {
                return;
            }
            Vector3 temp = trans.localPosition;
            Vector3 dir;
            // Homing: while the target exists and IsCanHit, the direction is re-aimed every frame
            // at the target's LockPosition converted to bullet local space, flattened to the xy
            // plane.
            if (MoveInfo.Target != null && MoveInfo.Target.IsCanHit)
            {
                fishPosition = Game.Scene.GetComponent<FishPrefabManagerComponent>().ConvertBulletLocalPos(MoveInfo.Target.LockPosition);
                Vector3 tempDir = fishPosition - trans.localPosition;
                tempDir.z = 0;
                MoveInfo.Dir = tempDir.normalized;
            }
            dir = MoveInfo.Dir;
            // Only one edge is checked per frame because of the else-if chain. The component is
            // forced to point back inside rather than negated, so a bullet outside for several
            // frames does not flip back and forth.
            if (temp.x < Boundry.x)
            {
                dir.x = Mathf.Abs(dir.x);
                MoveInfo.Dir = dir;
            }
            else if (temp.x > Boundry.z)
            {
                dir.x = -Mathf.Abs(dir.x);
                MoveInfo.Dir = dir;
            }
            else if (temp.y < Boundry.y)
            {
                dir.y = Mathf.Abs(dir.y);
                MoveInfo.Dir = dir;
            }
            else if (temp.y > Boundry.w)
            {
                dir.y = -Mathf.Abs(dir.y);
                MoveInfo.Dir = dir;
            }

            // Uses the same up-angle rule as Play and runs only when the direction changed since
            // the last rotation.
            if (last_dir != MoveInfo.Dir)
            {
                trans.localEulerAngles = (dir.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, dir);
                last_dir = MoveInfo.Dir;
            }
            // Speed is in local units per second, scaled by the frame time.
            trans.localPosition = temp + dir * MoveInfo.Speed * Time.deltaTime;
            UpdataLockFish();
        }

        private float time;
        private float time1;
        private float tmpTiem;
        private float tmpTiem1;
        private float speedX;
        private float speedY;
        private void UpdataLockFish()
        {
            if (MoveInfo.Target != null && MoveInfo.Target.IsCanHit)
            {
                // 2500 is 50 squared, so the hit fires when the bullet is within 50 local units of
                // the target in x and y.
                if ((new Vector3(trans.localPosition.x, trans.localPosition.y) - new Vector3(fishPosition.x, fishPosition.y)).sqrMagnitude <= 2500f)
                {
                    // The net plays for every bullet that reaches its target; only the hit request
                    // and PlayHit are limited to bullets not from another player aimed at an
                    // effective target.
                    FishNet net = fishNetComponent.GetNet(NetType);
                    net.Transform.localPosition = fishPosition;
                    net.Transform.localEulerAngles = (MoveInfo.Dir.x > 0 ? Vector3.back : Vector3.forward) * Vector3.Angle(Vector3.up, MoveInfo.Dir);
                    net.Play();

                    //广播渔网攻击
                    if (MoveInfo.Target.IsEffective && !MoveInfo.IsOtherPlayer)
                    {
                        Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(MoveInfo.StartPlayerPos).GetComponent<HandleFishComponent>().RequestHitFish(MoveInfo.Target, MoveInfo.Id);
                        MoveInfo.Target.PlayHit();
                    }

                    // Returned to BulletComponent right after the net plays, whether or not a hit
                    // was requested.
                    RecycleBullet();
                }
            }
        }

        public void RecycleBullet()
        {
            bulletComponent.RecycleBullet(this);
        }

        /// <summary>
        /// True from Play until ResetBullet clears MoveInfo.
        /// </summary>
        public bool IsEffective
        {
            get
            {
                return MoveInfo != null;
            }
        }
    }
}
