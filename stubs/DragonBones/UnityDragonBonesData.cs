// Stand-in for DragonBones for Unity (DragonBones): the armature data asset, kept as a plain object;
// nothing is animated or drawn.
namespace DragonBones
{
    public class UnityDragonBonesData : UnityEngine.Object
    {
    }
}
