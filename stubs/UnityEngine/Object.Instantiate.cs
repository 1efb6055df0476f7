// Stand-in for UnityEngine.Object (Unity engine), Instantiate at a world position and rotation under
// a parent.
namespace UnityEngine
{
    public partial class Object
    {
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation, parent);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            Object copy = original.CloneObject(null);
            Transform transform = copy is GameObject go ? go.transform : ((Component)copy).transform;
            transform.position = position;
            transform.rotation = rotation;
            transform.SetParent(parent, true);
            return copy;
        }
    }
}
