// Stand-in for LINQ to GameObject (Unity.Linq): the code names the namespace Unity.Linq only in a using directive and calls
// nothing from it, so it holds one internal marker, only so that the namespace exists.
namespace Unity.Linq
{
    internal static class NamespaceMarker
    {
    }
}
