// Stand-in for UnityEngine.UI.Image (Unity UI): plain state, nothing drawn.
namespace UnityEngine.UI
{
    public partial class Image : Behaviour
    {
    }
}
