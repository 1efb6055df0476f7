// Stand-in for UnityEngine.Camera (Unity engine): plain state, nothing rendered. Camera.main is the
// first enabled camera tagged "MainCamera".
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic;
        public float fieldOfView = 60f;
        public int cullingMask = -1;
        public float depth;

        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go != null ? go.GetComponent<Camera>() : null;
            }
        }
    }
}
