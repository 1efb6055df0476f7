// Stand-in for SuperScrollView (a Unity scroll-view plug-in): the code names the namespace SuperScrollView only in a using directive and calls
// nothing from it, so it holds one internal marker, only so that the namespace exists.
namespace SuperScrollView
{
    internal static class NamespaceMarker
    {
    }
}
