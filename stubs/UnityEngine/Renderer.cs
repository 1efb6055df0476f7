// Stand-ins for Unity's renderers (Unity engine): plain state, nothing drawn.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum MotionVectorGenerationMode
    {
        Camera = 0,
        Object = 1,
        ForceNoMotion = 2,
    }

    public partial class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        /// <summary>
        /// A plain field that starts with a material that has no shader; Unity's material property
        /// instead makes this renderer its own copy of the shared material the first time it is
        /// read.
        /// </summary>
        public Material material = new Material((Shader)null);
        public bool allowOcclusionWhenDynamic = true;
        public bool receiveShadows = true;
        public LightProbeUsage lightProbeUsage = LightProbeUsage.BlendProbes;
        public ReflectionProbeUsage reflectionProbeUsage = ReflectionProbeUsage.BlendProbes;
        public ShadowCastingMode shadowCastingMode = ShadowCastingMode.On;
        public MotionVectorGenerationMode motionVectorGenerationMode = MotionVectorGenerationMode.Object;

        internal override Component CloneComponent()
        {
            Renderer copy = (Renderer)base.CloneComponent();
            copy.material = new Material(this.material);
            return copy;
        }
    }

    public partial class MeshRenderer : Renderer
    {
    }

    public partial class LineRenderer : Renderer
    {
        private System.Collections.Generic.Dictionary<int, Vector3> positions = new System.Collections.Generic.Dictionary<int, Vector3>();

        /// <summary>
        /// Any index is stored here, with no positionCount to bound it; Unity's line keeps a
        /// positionCount and only sets positions below it.
        /// </summary>
        public void SetPosition(int index, Vector3 position)
        {
            this.positions[index] = position;
        }

        internal override Component CloneComponent()
        {
            LineRenderer copy = (LineRenderer)base.CloneComponent();
            copy.positions = new System.Collections.Generic.Dictionary<int, Vector3>(this.positions);
            return copy;
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum LightProbeUsage
    {
        Off = 0,
        BlendProbes = 1,
    }

    public enum ReflectionProbeUsage
    {
        Off = 0,
        BlendProbes = 1,
    }

    public enum ShadowCastingMode
    {
        Off = 0,
        On = 1,
    }

    /// <summary>Stand-in for Unity's on-demand rendering: the frame interval is kept; nothing is drawn.</summary>
    public static partial class OnDemandRendering
    {
        public static int renderFrameInterval { get; set; } = 1;
    }
}
