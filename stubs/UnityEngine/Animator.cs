// Stand-in for UnityEngine.Animator (Unity engine): no animation controller runs, so a trigger
// changes nothing.
namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
        }
    }
}
