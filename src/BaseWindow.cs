/*
 * Setting Window runs the abstract SetBaseWindow hook. SetBaseWindow(FUIBaseWindow) wires the
 * close button so that a click plays the button sound and hides the window.
 */
using ETModel;

namespace ETHotfix
{
	public abstract class BaseWindow : WindowComponent
	{
		public new FUIWindowComponent Window
		{
			get => base.Window;
			// The setter calls SetBaseWindow right after storing the window, so subclasses can
			// wire their frame's buttons there. Assigning Window a second time wires the buttons
			// again.
			protected set
			{
				base.Window = value;
				SetBaseWindow();
			}
		}

		public abstract void SetBaseWindow();

		public void SetBaseWindow(FUIBaseWindow baseWindow)
		{
			baseWindow.closeButton.onClick.Add(OnCloseButtonClick);
		}

		public virtual void OnCloseButtonClick()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Hide();
		}
	}
}
