// Stand-in for DOTween's DG.Tweening.Core and DG.Tweening.Plugins.Options namespaces: the code names
// them only in using directives, so each holds one internal marker, only so that it exists.
namespace DG.Tweening.Core
{
    internal static class NamespaceMarker
    {
    }
}

namespace DG.Tweening.Plugins.Options
{
    internal static class NamespaceMarker
    {
    }
}
