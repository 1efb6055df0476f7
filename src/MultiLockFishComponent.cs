/*
 * Picks where shots lock onto a large fish, from three child points named top, mid and bottom. On
 * every third frame, `Update` clears the point and takes the first of mid, top and bottom that
 * lies inside `Fish.Boundry` on both axes. If none does and the fish is effective, it uses the
 * position from `DynamicLockFishComponent`. `IsCanLock` needs a chosen point and an effective
 * fish, while `LockPosition` falls back to mid. `SetFollowCenter` makes top and bottom track mid.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class MultiLockFishComponentAwakeSystem : AwakeSystem<MultiLockFishComponent>
    {
        public override void Awake(MultiLockFishComponent self)
        {
            self.Awake();
        }
    }
    [ObjectSystem]
    public class MultiLockFishComponentUpdateSystem : UpdateSystem<MultiLockFishComponent>
    {
        public override void Update(MultiLockFishComponent self)
        {
            self.Update();
        }
    }

    public class MultiLockFishComponent : Component
    {
        Transform top, mid, bottom, lockPosition;
        public bool IsHaveLock;
        public bool isFollow;
        public void Awake()
        {
            top = GetParent<Fish>().Transform.Find("lock_top");
            mid = GetParent<Fish>().Transform.Find("lock_mid");
            bottom = GetParent<Fish>().Transform.Find("lock_bottom");



            GetParent<Fish>()._ResetFish -= ResetFish;
            GetParent<Fish>()._ResetFish += ResetFish;
        }

        /// <summary>
        /// False between `ResetFish` and the next `Update` that finds an in-bounds point.
        /// </summary>
        public bool IsCanLock { get => lockPosition != null && GetParent<Fish>().IsEffective; }

        public Vector3 LockPosition
        {
            get
            {
                if (lockPosition == null)
                {
                    // Even when no point is in bounds, callers get mid's position.
                    return mid.position;
                }
                return lockPosition.position;
            }
        }

        public void ResetFish()
        {
            // Clears the lock point, so a reused fish cannot be targeted until `Update` picks a
            // new one.
            lockPosition = null;
        }

        public void SetFollowCenter()
        {
            isFollow = true;
        }

        public void Update()
        {
            // Runs on every third frame only. The null check skips fish without a `lock_mid`
            // child.
            if (Time.frameCount % 3 == 0 && mid != null)
            {
                // Cleared first so a stale point is not kept when every candidate has left the
                // screen bounds.
                lockPosition = null;
                if (isFollow)
                {
                    // Places bottom and top 190 units to either side of mid along local x. For
                    // example, mid (10,5,0) gives bottom (-180,5,0) and top (200,5,0).
                    bottom.localPosition = new Vector3(mid.localPosition.x - 190, mid.localPosition.y, mid.localPosition.z);
                    top.localPosition = new Vector3(mid.localPosition.x + 190, mid.localPosition.y, mid.localPosition.z);
                }
                // Uses strict absolute-value checks, so the bounds are symmetric about the world
                // origin. Mid has priority over top, and top over bottom.
                if (Mathf.Abs(mid.position.x) < Fish.Boundry.x && Mathf.Abs(mid.position.y) < Fish.Boundry.y)
                {
                    lockPosition = mid;
                }
                else if (Mathf.Abs(top.position.x) < Fish.Boundry.x && Mathf.Abs(top.position.y) < Fish.Boundry.y)
                {
                    lockPosition = top;
                }
                else if (Mathf.Abs(bottom.position.x) < Fish.Boundry.x && Mathf.Abs(bottom.position.y) < Fish.Boundry.y)
                {
                    lockPosition = bottom;
                }
                else if(GetParent<Fish>().IsEffective)
                {
                    var component = GetParent<Fish>().GetComponent<DynamicLockFishComponent>();
                    if (component != null && component.IsLockPosition)
                    {
                        lockPosition = component.LockPosition;
                    }
                }   
            }
        }
    }

}
