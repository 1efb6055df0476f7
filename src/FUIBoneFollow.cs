/*
 * Keeps FairyGUI objects pinned to bones of one Spine skeleton. Each follower turns its bone's
 * skeleton-space position into world space, then screen space through the FairyGUI stage camera,
 * then GRoot-local coordinates. It adds that result to the object's starting position and can also
 * multiply the starting scale by the bone's scale. Callers first Awake the component with the
 * skeleton, then call SetBone for each object, then Start. LateUpdate then moves the objects every
 * frame until the parameterless Finished clears the shared flag.
 */
using ETModel;
using FairyGUI;
using Spine;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Hands the skeleton given at creation to the component's Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIBoneFollowComponentAwakeSystem : AwakeSystem<FUIBoneFollowComponent, SkeletonAnimation>
    {
        public override void Awake(FUIBoneFollowComponent self, SkeletonAnimation skeleton)
        {
            self.Awake(skeleton);
        }
    }

    /// <summary>
    /// Forwards the framework's late-update tick so bones are read after the animation has posed
    /// them in the frame.
    /// </summary>
    [ObjectSystem]
    public class FUIBoneFollowComponentLateUpdate : LateUpdateSystem<FUIBoneFollowComponent>
    {
        public override void LateUpdate(FUIBoneFollowComponent self)
        {
            self.LateUpdate();
        }
    }
    public class FUIBoneFollowComponent: Component
    {
        /// <summary>
        /// Keyed by the GObject's name, so two objects with the same name share one follower, and
        /// the later SetBone only retargets the first object.
        /// </summary>
        public Dictionary<string,BoneFollow> BoneFollow_Dic; 
        private SkeletonAnimation skeleton;
        /// <summary>
        /// Component-wide gate for LateUpdate; either Start sets it, and only the parameterless
        /// Finished clears it.
        /// </summary>
        private bool valid;

        public void Awake(SkeletonAnimation SkeletonAnimation)
        {
            BoneFollow_Dic = new Dictionary<string, BoneFollow>();
            skeleton = SkeletonAnimation;
        }

        public void SetBone(GObject obj, string name, bool followXYPosition = true, bool followLocalScale = true)
        {
            // An existing follower keeps the follow flags and starting position it was built with;
            // only its bone is replaced.
            if (!BoneFollow_Dic.TryGetValue(obj.name, out var item))
            {
                item = new BoneFollow(obj, followXYPosition, followLocalScale);
                BoneFollow_Dic[obj.name] = item;
            }
            item.SetBone(skeleton, name);
        }

        #region 播放

        /// <summary>
        /// 开始追随
        /// </summary>
        public void Start(string name)
        {
            valid = true;
            // The gate is opened even when no follower has this name.
            if (BoneFollow_Dic.TryGetValue(name,out var item))
            {
                item.Start();
            }
        }

        /// <summary>
        /// 开始追随
        /// </summary>
        public void Start()
        {
            valid = true;
            foreach (var item in BoneFollow_Dic)
            {
                item.Value.Start();
            }
        }

        /// <summary>
        /// 结束追随
        /// </summary>
        public void Finished(string name)
        {
            // Stops only this follower; the component gate stays open so the others keep moving.
            if (BoneFollow_Dic.TryGetValue(name, out var item))
            {
                item.Finished();
            }
        }

        /// <summary>
        /// 结束追随
        /// </summary>
        public void Finished()
        {
            valid = false;
            foreach (var item in BoneFollow_Dic)
            {
                item.Value.Finished();
            }
        }
        #endregion
        public void LateUpdate()
        {
            if (!valid) return;

            if (skeleton == null)
            {
                return;
            }

            foreach (var item in BoneFollow_Dic)
            {
                item.Value.Update();
            }
        }
        /// <summary>
        /// Runs the parameterless Finished after the base dispose, which stops every follower.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            Finished();
        }
    }

    /// <summary>
    /// Moves one GObject to match one bone; does nothing until both Start and SetBone have been
    /// called.
    /// </summary>
    public class BoneFollow
    {
        private Bone bone;
        private GObject targetObj;
        private bool followXYPosition;
        private bool followLocalScale;
        /// <summary>
        /// Captured once at construction and used as offsets, so changing the object's xy or scale
        /// later is overwritten by the next Update.
        /// </summary>
        private Vector2 Cach_InitPos;
        private Vector2 Cach_InitScale;
        private Vector3 worldPos;
        private Vector3 screenPos;
        private Camera camera;
        private Transform skeletonTransform;
        private bool valid;
        public BoneFollow(GObject obj,bool followXYPosition, bool followLocalScale)
        {
            camera = FairyGUI.StageCamera.main;
            this.targetObj = obj;
            this.valid = false;
            this.Cach_InitPos = targetObj.xy;
            this.Cach_InitScale = targetObj.scale;
            this.followXYPosition = followXYPosition;
            this.followLocalScale = followLocalScale;
        }

        public void SetBone(SkeletonAnimation skeleton,string name)
        {
            // Spine's FindBone returns null for an unknown name, and Update then skips this
            // follower.
            bone = skeleton.skeleton.FindBone(name);
            skeletonTransform = skeleton.transform;
        }

        public void Start()
        {
            valid = true;
        }
        public void Finished()
        {
            valid = false;
        }

        public void Update()
        {
            if (!valid || bone == null) return;

            if (followXYPosition)
            {
                worldPos.Set(bone.WorldX, bone.WorldY, 0f);
                worldPos = skeletonTransform.TransformPoint(worldPos);
                screenPos = camera.WorldToScreenPoint(worldPos);
                // Screen y counts up from the bottom, so it is flipped; with a screen height of
                // 1080, a screen y of 100 becomes 980.
                screenPos.y = Screen.height - screenPos.y;//FairyGUI的Y轴是反转的
                var localpos = GRoot.inst.GlobalToLocal(screenPos);
                // With a starting position of (10, 20) and a local point of (300, 400), the object
                // goes to (310, 420).
                targetObj.xy = new Vector2(Cach_InitPos.x + localpos.x, Cach_InitPos.y + localpos.y);
            }

            if (followLocalScale)
            {
                // Component-wise product: a starting scale of (2, 1) times a bone scale of (0.5,
                // 3) gives (1, 3).
                targetObj.scale = Cach_InitScale* new Vector2(bone.ScaleX, bone.ScaleY);
            }
        }
    }
}
