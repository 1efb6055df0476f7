// Stand-ins for Unity's physics types (Unity engine): colliders keep plain state; no physics runs,
// so a raycast hits nothing.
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
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            return false;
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
