// Stand-in for UnityEngine.Transform (Unity engine), its space part: local position, rotation and
// scale, and the world values made from them through the parent chain (real math).
namespace UnityEngine
{
    public partial class Transform
    {
        private Vector3 localPos = Vector3.zero;
        private Quaternion localRot = Quaternion.identity;
        private Vector3 localScl = Vector3.one;
        private Vector3 keptPosition;
        private Quaternion keptRotation;
        private Vector3 keptScale;

        public Vector3 localPosition
        {
            get { return this.localPos; }
            set { this.localPos = value; }
        }

        public Quaternion localRotation
        {
            get { return this.localRot; }
            set { this.localRot = value.normalized; }
        }

        public Vector3 localScale
        {
            get { return this.localScl; }
            set { this.localScl = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return this.localRot.eulerAngles; }
            set { this.localRot = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return this.parent == null ? this.localPos : this.parent.TransformPoint(this.localPos); }
            set { this.localPos = this.parent == null ? value : this.parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return this.parent == null ? this.localRot : this.parent.rotation * this.localRot; }
            set { this.localRot = (this.parent == null ? value : Quaternion.Inverse(this.parent.rotation) * value).normalized; }
        }

        public Vector3 eulerAngles
        {
            get { return this.rotation.eulerAngles; }
            set { this.rotation = Quaternion.Euler(value); }
        }

        /// <summary>The world scale, taken axis by axis through the parents (as Unity's, exact without skew).</summary>
        public Vector3 lossyScale => this.parent == null ? this.localScl : Vector3.Scale(this.parent.lossyScale, this.localScl);

        public Vector3 right => this.rotation * Vector3.right;

        public Vector3 up => this.rotation * Vector3.up;

        public Vector3 forward => this.rotation * Vector3.forward;

        /// <summary>A point in this transform's space, in world space.</summary>
        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 inParent = this.localPos + this.localRot * Vector3.Scale(this.localScl, point);
            return this.parent == null ? inParent : this.parent.TransformPoint(inParent);
        }

        public Vector3 TransformPoint(float x, float y, float z)
        {
            return this.TransformPoint(new Vector3(x, y, z));
        }

        /// <summary>A world point, in this transform's space.</summary>
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = this.parent == null ? point : this.parent.InverseTransformPoint(point);
            Vector3 unrotated = Quaternion.Inverse(this.localRot) * (inParent - this.localPos);
            return new Vector3(Divide(unrotated.x, this.localScl.x), Divide(unrotated.y, this.localScl.y), Divide(unrotated.z, this.localScl.z));
        }

        private static float Divide(float value, float scale)
        {
            return scale == 0f ? 0f : value / scale;
        }

        /// <summary>Turns by Euler angles about the transform's own axes.</summary>
        public void Rotate(Vector3 eulers)
        {
            this.localRotation = this.localRot * Quaternion.Euler(eulers);
        }

        partial void BeforeParentChange(Transform newParent, bool worldPositionStays)
        {
            if (worldPositionStays)
            {
                this.keptPosition = this.position;
                this.keptRotation = this.rotation;
                this.keptScale = this.lossyScale;
            }
        }

        partial void AfterParentChange(bool worldPositionStays)
        {
            if (!worldPositionStays)
            {
                return;
            }
            this.rotation = this.keptRotation;
            Vector3 parentScale = this.parent == null ? Vector3.one : this.parent.lossyScale;
            // The kept world scale is divided by the parent's lossy scale axis by axis, without
            // regard to how the child is turned against the parent, so under a turned parent with
            // unequal axis scales the world scale can differ from the one Unity keeps.
            this.localScl = new Vector3(Divide(this.keptScale.x, parentScale.x), Divide(this.keptScale.y, parentScale.y), Divide(this.keptScale.z, parentScale.z));
            this.position = this.keptPosition;
        }

        partial void CopyLocal(Transform source)
        {
            this.localPos = source.localPos;
            this.localRot = source.localRot;
            this.localScl = source.localScl;
        }
    }
}
