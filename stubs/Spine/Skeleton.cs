// Stand-in for the Spine runtime (Spine): the skeleton's color and bones as plain state. Without
// skeleton data a bone is made, in its setup pose at the origin, when it is first asked for.
using System.Collections.Generic;

namespace Spine
{
    public class Bone
    {
        public float WorldX { get; set; }

        public float WorldY { get; set; }

        public float ScaleX { get; set; } = 1f;

        public float ScaleY { get; set; } = 1f;
    }

    public class Skeleton
    {
        private readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();
        private UnityEngine.Color color = UnityEngine.Color.white;

        public float A
        {
            get { return this.color.a; }
            set { this.color.a = value; }
        }

        public void SetColor(UnityEngine.Color color)
        {
            this.color = color;
        }

        public Bone FindBone(string boneName)
        {
            if (!this.bones.TryGetValue(boneName, out Bone bone))
            {
                bone = new Bone();
                this.bones[boneName] = bone;
            }
            return bone;
        }

        public void SetSlotsToSetupPose()
        {
        }
    }
}
