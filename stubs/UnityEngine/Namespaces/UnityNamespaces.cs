// Stand-ins for Unity namespaces that the code names only in a using directive (Unity engine): each
// holds one internal marker so that the namespace exists; the code uses nothing from them.
namespace UnityEngine.PlayerLoop
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Playables
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Events
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Assertions
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.UI.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Purchasing.Security
{
    internal static class NamespaceMarker
    {
    }
}
