/*
 * Wires a help window's embedded base frame so that its close button hides the window.
 */
namespace ETHotfix
{
	public abstract class Window_Help : BaseWindow
	{
		public void SetBaseWindow(FUIWindow_Help baseWindow)
		{
			SetBaseWindow(baseWindow.BaseWindow);
		}
	}
}
