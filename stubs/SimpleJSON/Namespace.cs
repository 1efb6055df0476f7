// Stand-in for SimpleJSON (a JSON library): the code names the namespace SimpleJSON only in a using directive and calls
// nothing from it, so it holds one internal marker, only so that the namespace exists.
namespace SimpleJSON
{
    internal static class NamespaceMarker
    {
    }
}
