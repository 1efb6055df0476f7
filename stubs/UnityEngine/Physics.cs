// Stand-ins for Unity's physics types (Unity engine): colliders keep plain state; no physics runs.
// A raycast tests the ray against the boxes of the enabled box colliders on live objects of the
// layers asked for (the boxes as the trigger messages see them: no rotation).
namespace UnityEngine
{
    public partial struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; set; }

        public Vector3 direction { get; set; }
    }

    public partial struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static partial class Physics
    {
        /// <summary>The nearest collider the ray meets within maxDistance, on a layer of the mask.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (BoxCollider box in BoxCollider.Hittable(layerMask))
            {
                if (box.Meets(ray, out float distance) && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public partial class Collider : Component
    {
        public bool enabled = true;
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    /// <summary>Layer names: Unity's built-in ones, and each other name given the next free layer from 8.</summary>
    public partial struct LayerMask
    {
        private static readonly System.Collections.Generic.List<string> layers = new System.Collections.Generic.List<string>
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
        };

        public static int NameToLayer(string layerName)
        {
            int layer = layers.IndexOf(layerName);
            if (layer < 0 && layers.Count < 32 && !string.IsNullOrEmpty(layerName))
            {
                layers.Add(layerName);
                layer = layers.Count - 1;
            }
            return layer;
        }
    }
}
