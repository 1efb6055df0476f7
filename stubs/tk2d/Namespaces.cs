// Stand-in for 2D Toolkit's tk2dRuntime.TileMap and tk2dAnimation namespaces: the code names them
// only in using directives, so each holds one internal marker, only so that it exists.
namespace tk2dRuntime.TileMap
{
    internal static class NamespaceMarker
    {
    }
}

namespace tk2dAnimation
{
    internal static class NamespaceMarker
    {
    }
}
