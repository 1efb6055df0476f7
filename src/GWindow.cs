using FairyGUI;

namespace ETHotfix
{
	/// <summary>The FairyGUI window that FUIWindowComponent shows an FUI in.</summary>
	public class GWindow : Window
	{
	}
}
