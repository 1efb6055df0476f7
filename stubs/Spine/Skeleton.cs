// Stand-in for the Spine runtime (Spine): the skeleton's color and bones as plain state. Without
// skeleton data a bone is made, in its setup pose at the origin, when it is first asked for.
using System.Collections.Generic;

namespace Spine
{
    public class Bone
    {
        internal Bone(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        public float WorldX { get; set; }

        public float WorldY { get; set; }

        public float ScaleX { get; set; } = 1f;

        public float ScaleY { get; set; } = 1f;
    }

    public class Skeleton
    {
        private readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();

        public Skeleton(SkeletonData data)
        {
            this.Data = data;
        }

        public SkeletonData Data { get; }

        public float R { get; set; } = 1f;

        public float G { get; set; } = 1f;

        public float B { get; set; } = 1f;

        public float A { get; set; } = 1f;

        public void SetColor(UnityEngine.Color color)
        {
            this.R = color.r;
            this.G = color.g;
            this.B = color.b;
            this.A = color.a;
        }

        public Bone FindBone(string boneName)
        {
            if (!this.bones.TryGetValue(boneName, out Bone bone))
            {
                bone = new Bone(boneName);
                this.bones[boneName] = bone;
            }
            return bone;
        }

        public void SetSlotsToSetupPose()
        {
        }
    }
}
