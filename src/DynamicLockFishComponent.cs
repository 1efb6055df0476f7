/*
 * Tracks a lock point that follows the fish's animation. Update clears lockPosition on every
 * frame. On every third frame, while the "lock_dynamic" child is inside the boundary, it moves
 * that child to the configured offset for the current animation frame. As a result, IsLockPosition
 * is true only on those frames. DynamicLockPosition still returns the child's last placed position
 * in between.
 */
using System.Collections.Generic;
using System.Linq;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class DynamicLockFishComponentAwakeSystem : AwakeSystem<DynamicLockFishComponent>
    {
        public override void Awake(DynamicLockFishComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class DynamicLockFishComponentUpdateSystem : UpdateSystem<DynamicLockFishComponent>
    {
        public override void Update(DynamicLockFishComponent self)
        {
            self.Update();
        }
    }

    /// <summary>
    /// 动态锁鱼脚本
    /// </summary>
    public class DynamicLockFishComponent : Component
    {
        //挂点
        private Transform dynamicLockPoint;
        //运行时挂点
        private Transform lockPosition;

        private GameConfigComponent configComponent;

        public IEnumerable<Vector3> Points;

        /// <summary>
        /// 初始化
        /// </summary>
        public void Awake()
        {
            // The child whose local position is rewritten on each update.
            dynamicLockPoint = this.GetParent<Fish>().Transform.Find("lock_dynamic");

            this.GetParent<Fish>()._ResetFish -= this.ResetFish;
            this.GetParent<Fish>()._ResetFish += this.ResetFish;

            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
        }


        public void ResetFish()
        {
            lockPosition = null;
        }

        public bool IsLockPosition => lockPosition != null;



        public Transform LockPosition => lockPosition;

        /// <summary>
        /// 动态的锁点位置
        /// </summary>
        public Vector3 DynamicLockPosition => (lockPosition == null) ? dynamicLockPoint.position : lockPosition.position;



        public void Update()
        {
            lockPosition = null;
            // For example, frame 300 runs the check but 301 and 302 skip it. The absolute values
            // make the boundary a box centred on the origin.
            if (this.GetParent<Fish>().FishInfo != null && Time.frameCount % 3 == 0 && Mathf.Abs(dynamicLockPoint.position.x) < Fish.Boundry.x && Mathf.Abs(dynamicLockPoint.position.y) < Fish.Boundry.y)
            {
                int currentFrame = this.GetParent<Fish>().BaseFishComponent.GetCurrentFrame();
                // A value of -1 means there is no current frame, and the lock point is left
                // unchanged.
                if (currentFrame > -1)
                {
                    lockPosition = dynamicLockPoint;
                    dynamicLockPoint.localPosition = GetLockPositionFromFrame(currentFrame, (int)this.GetParent<Fish>().FishInfo.FishBase.Id);
                    lockPosition.position = dynamicLockPoint.position;
                }
            }
        }

        /// <summary>
        /// 从动画帧转换为对应的动态锁点
        /// </summary>
        /// <returns></returns>
        public Vector3 GetLockPositionFromFrame(int frame, int fishId)
        {
            // Looks up the config by fish id. It splits Points_1 on '|' and decodes each part as a
            // Vector3, then takes the entry at the frame index, so frame 2 gives the third point.
            // The string is parsed again on every call.
            FishDynamicLockPointsConfig config = configComponent.Get(typeof(FishDynamicLockPointsConfig), fishId) as FishDynamicLockPointsConfig;

            Points = config.Points_1.ToList('|').Select(v => v.DecodeVector3_Int());
            return Points.ElementAt(frame);
        }
    }
}
