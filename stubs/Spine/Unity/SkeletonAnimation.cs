// Stand-in for spine-unity (Spine.Unity): the components that hold a skeleton. SkeletonAnimation
// advances its AnimationState in Update by Time.deltaTime times its timeScale, so Complete and Event
// fire from the frame loop while the object is active. Nothing is drawn.
using UnityEngine;

namespace Spine.Unity
{
    /// <summary>The skeleton data asset: art, absent, kept as a plain object.</summary>
    public class SkeletonDataAsset : Object
    {
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public Skeleton skeleton;

        public Skeleton Skeleton
        {
            get
            {
                this.Initialize(false);
                return this.skeleton;
            }
        }

        internal bool valid => this.skeleton != null;

        /// <summary>Builds the skeleton (anew with overwrite, else only if there is none).</summary>
        public virtual void Initialize(bool overwrite)
        {
            if (this.valid && !overwrite)
            {
                return;
            }
            this.skeleton = new Skeleton();
        }

        protected virtual void Awake()
        {
            this.Initialize(false);
        }

        /// <summary>A copy builds its own skeleton and state.</summary>
        internal override Component CloneComponent()
        {
            SkeletonRenderer copy = (SkeletonRenderer)base.CloneComponent();
            copy.skeleton = null;
            copy.ClearState();
            return copy;
        }

        internal virtual void ClearState()
        {
        }
    }

    public partial class SkeletonAnimation : SkeletonRenderer
    {
        public Spine.AnimationState state;
        public float timeScale = 1f;

        public Spine.AnimationState AnimationState
        {
            get
            {
                this.Initialize(false);
                return this.state;
            }
        }

        /// <summary>Builds the skeleton and a new animation state (handlers of the old one are dropped).</summary>
        public override void Initialize(bool overwrite)
        {
            if (this.valid && !overwrite)
            {
                return;
            }
            base.Initialize(overwrite);
            this.state = new Spine.AnimationState();
        }

        internal override void ClearState()
        {
            this.state = null;
        }

        private void Update()
        {
            if (this.valid)
            {
                this.state.Update(Time.deltaTime * this.timeScale);
            }
        }
    }

    /// <summary>Follows a bone of the skeleton above it; bones do not move without skeleton data.</summary>
    public class BoneFollower : MonoBehaviour
    {
        private string boneName;

        public bool SetBone(string name)
        {
            this.boneName = name;
            SkeletonRenderer renderer = this.GetComponentInParent<SkeletonRenderer>();
            return renderer != null && renderer.Skeleton.FindBone(name) != null;
        }
    }
}
