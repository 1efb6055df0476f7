// The fishing files name these namespaces in using directives and use nothing from them; a
// namespace exists only with a type in it.
namespace ETModel.Fish
{
	internal static class NamespaceMarker
	{
	}
}

namespace ETModel.UiTools
{
	internal static class NamespaceMarker
	{
	}
}

namespace ETView
{
	internal static class NamespaceMarker
	{
	}
}

namespace Assets.Script.Common
{
	internal static class NamespaceMarker
	{
	}
}
