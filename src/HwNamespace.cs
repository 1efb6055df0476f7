// Hw_LightningFishComponent and VampireFishComponentAwakeSystem name this namespace in a using
// directive and use nothing from it; a namespace exists only with a type in it.
namespace ETHotfix.Hw
{
	internal static class NamespaceMarker
	{
	}
}
