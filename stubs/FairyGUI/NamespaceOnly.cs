// Stand-in for FairyGUI (the UI library): only its namespace for now, so that the message files that
// name it in a using (Gift_Bags_Control.cs, PrivateChatMessage.cs) build. The FairyGUI stand-in
// replaces this file.
namespace FairyGUI
{
	internal static class NamespaceOnly
	{
	}
}
