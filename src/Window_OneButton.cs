/*
 * Wires the base frame's close button and sends clicks on the sure button to the abstract
 * OnOneButtonClick.
 */
namespace ETHotfix
{
	public abstract class Window_OneButton : BaseWindow
	{
		public abstract void OnOneButtonClick();
		
		public void SetBaseWindow(FUIWindow_OneButton baseWindow)
		{
			SetBaseWindow(baseWindow.BaseWindow);
			baseWindow.sureButton.onClick.Add(OnOneButtonClick);
		}
	}
}
