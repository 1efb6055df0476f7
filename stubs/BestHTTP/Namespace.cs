// Stand-in for BestHTTP (an HTTP plug-in): the code names the namespace BestHTTP only in a using directive and calls
// nothing from it, so it holds one internal marker, only so that the namespace exists.
namespace BestHTTP
{
    internal static class NamespaceMarker
    {
    }
}
