/*
 * Moves a pooled double-cannon bullet from its start toward a fish position and resolves the hit.
 * Play sets up the bullet and registers it with the event system so Update runs each frame, and
 * ResetBullet unregisters it. Update first flies straight along the bullet's rotation while
 * speeding up and growing. Past one sixth of the total distance it steers toward the target,
 * shrinks and turns. Within 50 units of the target it spawns a net, reports the hit or refunds the
 * shot, and returns itself to BulletComponent.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [HideInHierarchy]
    public class Double_Bullet : Entity
    {
        public EDouble_BulletType BulletType;

        /// <summary>
        /// Null while the bullet is pooled; Update returns at once until Play sets it.
        /// </summary>
        public InfoDoubeBulletMove MoveInfo { get; protected set; }

        private Transform trans;

        private Vector3 fishPosition;

        private BulletComponent bulletComponent;

        private FishNetComponent fishNetComponent;

        private FishPrefabManagerComponent fishPrefabManager;

        private Vector3 dir;

        public Transform Transform => trans;

        private int Length;

        private int Speed;

        private Vector3 init_angle;

        private Player player;

        public void Awake(GameObject gameObject, EDouble_BulletType eBulletType)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            BulletType = eBulletType;
            fishNetComponent = Game.Scene.GetComponent<FishNetComponent>();
            bulletComponent = Game.Scene.GetComponent<BulletComponent>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            // Removed from the event system right after creation, so a hidden pooled bullet gets
            // no Update calls until Play adds it.
            Game.EventSystem.Remove(this.InstanceId);
        }

        public void ResetBullet()
        {
            GameObject.SetActive(false);
            // Parked far from view while pooled.
            trans.localPosition = Vector3.one * 5000;
            MoveInfo = null;
            Game.EventSystem.Remove(this.InstanceId);
        }

        public void Play(InfoDoubeBulletMove bulletMoveInfo, Vector3 angle)
        {
            GameObject.SetActive(true);
            Game.EventSystem.Add(this);
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(bulletMoveInfo.StartPlayerPos);
            MoveInfo = bulletMoveInfo;

            trans.localScale = Vector3.one * 0.94f;
            trans.localPosition = MoveInfo.StartLocalPos;
            trans.eulerAngles = angle;
            // The starting local z angle is used in Update as the base for the turn rate.
            init_angle = trans.localEulerAngles;
            // The target is converted to the bullet's local space once, so later movement of the
            // fish is not followed.
            fishPosition = fishPrefabManager.ConvertBulletLocalPos(MoveInfo.LastPos);
            // Length is the straight-line distance to the target, truncated to whole units; Speed
            // starts at 450 and grows every frame.
            Length = GetLength();
            Speed = 450;
        }

        private int GetLength()
        {
            return (int)(fishPrefabManager.ConvertBulletLocalPos(MoveInfo.LastPos) - trans.localPosition).magnitude;
        }

        /// <summary>
        /// True when the target lies farther from the horizontal axis than the start does,
        /// comparing absolute local y values.
        /// </summary>
        private bool isBottom()
        {
            if(Mathf.Abs(fishPosition.y) > Mathf.Abs(MoveInfo.StartLocalPos.y))
            {
                return true;
            }
            return false;
        }

        public void Update()
        {
            if (MoveInfo == null)
            {
                return;
            }

            // First phase: while the bullet is within one sixth of Length from the start, for
            // example under 100 units when Length is 600, it flies straight along its local up
            // axis. Its speed rises by 30 per frame and its scale grows by 2 per second, capped at
            // 1.3.
            if(GetCurrentLength(trans.localPosition, MoveInfo.StartLocalPos) < Mathf.Abs(Length/6))
            {
                Speed += 30;
                Quaternion quaternion = trans.localRotation;
                Vector3 dir = quaternion * Vector3.up;
                trans.localPosition += dir.normalized * Time.deltaTime * Speed;

                if(trans.localScale.x < 1.3f)
                {
                    Vector3 scale = trans.localScale + Vector3.one * 2f * Time.deltaTime;
                    if(scale.x > 1.3f)
                    {
                        trans.localScale = Vector3.one * 1.3f;
                    }
                    else
                    {
                        trans.localScale = scale;
                    }
                }
            }
            else
            {
                // Second phase: speed rises by 60 per frame and the bullet heads straight at the
                // target point, with the z component of the direction dropped.
                Speed += 60;
                Vector3 pos = trans.localPosition;
                dir = fishPosition - trans.localPosition;
                dir.z = 0;
                dir = dir.normalized;
                // The heading as a z angle is the angle between up and the direction, positive
                // when the target lies to the left and negative when it lies to the right.
                Vector3 to = (dir.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, dir);
                trans.localPosition = pos + dir * Speed * Time.deltaTime;

                if(trans.localScale.x > 0.9f)
                {
                    Vector3 scale = trans.localScale - Vector3.one * 3f * Time.deltaTime;
                    if(scale.x < 0.9f)
                    {
                        trans.localScale = Vector3.one * 0.9f;
                    }
                    else
                    {
                        trans.localScale = scale;
                    }
                }

                // The z angle advances toward the heading at ten times the difference between the
                // heading and the starting angle per second, and stops at the heading.
                if(trans.localEulerAngles.z <= to.z)
                {
                    float angle_z = trans.localEulerAngles.z + (to.z - init_angle.z) * 10 * Time.deltaTime;
                    if (angle_z <= to.z)
                    {
                        trans.localEulerAngles = new Vector3(0, 0, angle_z);
                    }
                    else
                    {
                        trans.localEulerAngles = to;
                    }
                }
            }

            // Arrival means a squared distance of at most 2500 on x and y, that is, within 50
            // units.
            if((new Vector3(trans.localPosition.x, trans.localPosition.y) - new Vector3(fishPosition.x,fishPosition.y)).sqrMagnitude <= 2500)
            {
                FishNet fishNet = fishNetComponent.GetNet(ENetType.FishNet_DoubeBullet);
                // The net lands up to 20 units off the target on each axis and is turned to the
                // bullet's heading.
                fishNet.Transform.localPosition = GetRandomPos(fishPosition);
                fishNet.Transform.localEulerAngles = (dir.x > 0 ? Vector3.back : Vector3.forward) * Vector3.Angle(Vector3.up, dir);
                fishNet.Play();
                // Only Common bullets report hits. The hit helper is called only for the local
                // player's bullet, while the hit effect plays on every client.
                if (MoveInfo.Target != null && MoveInfo.Target.IsCanHit)
                {
                    if(BulletType == EDouble_BulletType.Common)
                    {
                        if (!MoveInfo.IsOtherPlayer)
                        {
                            FishHelper.LockHitFish_DoubleCannon(MoveInfo.Target, MoveInfo.pb);
                        }
                        MoveInfo.Target.PlayHit();
                    }
                }
                else
                {
                    // When the target is gone or cannot be hit, the local player's Common bullet
                    // refunds twice pb.
                    if (!player.InfoInGameUser.IsOtherPlayer && BulletType == EDouble_BulletType.Common)
                    {
                        player.AddScoreForReturn(MoveInfo.pb * 2);
                    }
                }
                RecycleBullet();
            }
        }

        Vector3 GetRandomPos(Vector3 pos)
        {
            return new Vector3(pos.x + UnityEngine.Random.Range(-20, 20), pos.y + UnityEngine.Random.Range(-20, 20),0);
        }

        private int GetCurrentLength(Vector3 end, Vector3 start)
        {
            return Mathf.Abs((int)(end - start).magnitude);
        }

        public void RecycleBullet()
        {
            bulletComponent.RecycleBullet(this);
        }

        public override void Dispose()
        {
            // Returns early on a second Dispose; clearing MoveInfo keeps Update idle.
            if (this.IsDisposed)
            {
                return;
            }
            MoveInfo = null;
            base.Dispose();
        }
    }
}
