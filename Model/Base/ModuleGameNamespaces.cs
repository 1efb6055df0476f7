// GameLoadHelper names these model namespaces in using directives and uses nothing from them; a
// namespace exists only with a type in it.
namespace ETModel.Module_Game.Const
{
	internal static class NamespaceMarker
	{
	}
}

namespace ETModel.Module_Game.HallConfig
{
	internal static class NamespaceMarker
	{
	}
}

// The Gatot slots' FSM Awake system names this one in a using directive as well.
namespace ETModel.FSM
{
	internal static class NamespaceMarker
	{
	}
}
