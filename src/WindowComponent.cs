/*
 * Base for views managed by the window stack. Show raises an optional modal layer at the window's
 * sorting order, centres the window full screen and opens it either as a popup or normally. Hide
 * reverses this and also removes the window from the queue and the active-popup tracker. Dispose
 * hides the window, disposes the component and then removes its FUI view.
 */
using ETModel;

namespace ETHotfix
{
	public abstract class WindowComponent : Component, IWindow
	{
		public FUIWindowComponent Window { get; protected set; }

		public bool IsPopupWindow { get; protected set; }

		public bool IsAnim { get; protected set; }

		public bool IsModel { get; protected set; } = true;

		public int SortingOrder { get; protected set; } = 20;

		public float ModelLayerAlpha { get; protected set; } = 0.7f;

		public FUIWindowComponent modelLayer;

		public virtual void Hide()
		{
			// Hiding an already hidden window returns early, so the modal layer and queue are not
			// touched twice.
			if (!Window.IsShowing)
			{
				return;
			}

			if (IsPopupWindow)
			{
				Window.HidePopup();
			}
			else
			{
				Window.Hide();
			}
			WindowHide();

			// Resets the alpha after each hide, so a custom alpha lasts for a single showing.
			ModelLayerAlpha = 0.7f;
		}

		private void WindowHide()
		{
			if (IsModel)
			{
				Game.Scene.GetComponent<ModalLayerComponent>().Hide(modelLayer);
			}

			Game.Scene.GetComponent<WindowQueueComponent>().Hide(this);
			Game.Scene.GetComponent<ActivePopupWindowComponent>().Hide(this);
		}

		public virtual void Show(params object[] objs)
		{

		}

		public virtual void Show()
		{
			if (Window.IsShowing)
			{
				return;
			}

			if (IsModel)
			{
				// The modal layer is shown at the window's own SortingOrder and alpha; Hide later
				// passes this reference back.
				modelLayer = Game.Scene.GetComponent<ModalLayerComponent>().Show(SortingOrder,ModelLayerAlpha);
			}

			Window.Window.sortingOrder = SortingOrder;

			Window.GetParent<FUI>().MakeFullScreenAndCenter();

			if (IsPopupWindow)
			{
				Window.ShowPopup();
			}
			else
			{
				Window.Show(IsAnim);
			}
		}

		public void ShowInQueue(params object[] objs)
		{
			Game.Scene.GetComponent<WindowQueueComponent>().Show(this, objs);
		}

		public void ActivePopupWindow(bool isShow = true)
		{
			if (isShow)
			{
				Show();
			}

			Game.Scene.GetComponent<ActivePopupWindowComponent>().Show(this);
		}

		public virtual void RemoveView()
		{
			FUI fui = Window.GetParent<FUI>();
			
			if (fui != null)
			{
				Game.Scene.GetComponent<FUIComponent>().Remove(fui.Name);
			}
		}

		public virtual int GetWindowId()
		{
			return -1;
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			// Hide runs before base.Dispose and RemoveView after it, so the queue and modal layer
			// are released before the view is removed.
			Hide();

			base.Dispose();
			
			RemoveView();
		}
	}
}
