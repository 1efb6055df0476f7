// Stand-in for Spine.Unity.SkeletonAnimation (Spine runtime), only as far as FairyGUI's GLoader3D
// needs it: the class itself. The Spine stand-in gives it its members.
namespace Spine.Unity
{
    public partial class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
    }
}
