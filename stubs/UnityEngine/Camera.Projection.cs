// Stand-in for UnityEngine.Camera (Unity engine), the projection part: real math between world
// points and screen pixels for an orthographic or a perspective camera filling the screen.
namespace UnityEngine
{
    public partial class Camera
    {
        private float Aspect => (float)Screen.width / Screen.height;

        /// <summary>Half the view's height at the given depth, in world units.</summary>
        private float HalfHeight(float depth)
        {
            return this.orthographic ? this.orthographicSize : depth * Mathf.Tan(this.fieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 view = this.transform.InverseTransformPoint(position);
            float half = this.HalfHeight(view.z);
            if (half == 0f)
            {
                return new Vector3(0f, 0f, view.z);
            }
            return new Vector3(
                (view.x / (half * this.Aspect) + 1f) * 0.5f * Screen.width,
                (view.y / half + 1f) * 0.5f * Screen.height,
                view.z);
        }

        /// <summary>The world point at the pixel (x, y), position.z world units in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float half = this.HalfHeight(position.z);
            Vector3 view = new Vector3(
                (position.x / Screen.width * 2f - 1f) * half * this.Aspect,
                (position.y / Screen.height * 2f - 1f) * half,
                position.z);
            return this.transform.TransformPoint(view);
        }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            if (this.orthographic)
            {
                return new Ray(this.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0f)), this.transform.forward);
            }
            Vector3 origin = this.transform.position;
            return new Ray(origin, this.ScreenToWorldPoint(new Vector3(pos.x, pos.y, 1f)) - origin);
        }
    }
}
