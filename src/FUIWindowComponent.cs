/*
 * On awake, wraps the parent FUI's object as the content pane of a new GWindow, then exposes show,
 * hide, popup and modal controls on that window; Dispose also disposes the window.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWindowComponentAwakeSystem : AwakeSystem<FUIWindowComponent>
	{
		public override void Awake(FUIWindowComponent self)
		{
			// Requires an FUI parent; its GObject, read as a GComponent, becomes the pane.
			FUI ui = self.GetParent<FUI>();
			self.Window = new GWindow { contentPane = ui.GObject.asCom };
		}
	}

	public class FUIWindowComponent : Component
	{
		public GWindow Window;

		//显示窗口
		public void Show(bool isAnim=false)
		{
			if (isAnim)
			{
				// The pane starts invisible at zero scale around a centred pivot, fades in while
				// growing to 1.07 over 0.3s, then settles to 1 over 0.2s after a 0.3s delay, 0.5s
				// in all; engine time scale is ignored, so it plays even while time is paused.
				Window.contentPane.alpha = 0;
				Window.contentPane.SetPivot(0.5f,0.5f);
				Window.contentPane.SetScale(0,0);
				GTween.To(0, 1, 0.3f).SetTarget(Window.contentPane,TweenPropType.Alpha).SetEase(EaseType.QuadOut).SetIgnoreEngineTimeScale(true);
				GTween.To(UnityEngine.Vector2.zero,UnityEngine.Vector2.one*1.07f, 0.3f).SetTarget(Window.contentPane,TweenPropType.Scale).SetEase(EaseType.QuadOut).SetIgnoreEngineTimeScale(true);
				GTween.To(UnityEngine.Vector2.one*1.07f, UnityEngine.Vector2.one, 0.2f).SetTarget(Window.contentPane,TweenPropType.Scale).SetEase(EaseType.QuadOut).SetDelay(0.3f).SetIgnoreEngineTimeScale(true);
			}
			Window.Show();
		}

		//隐藏窗口
		public void Hide()
		{
			Window.Hide();
		}

		//隐藏弹出窗口
		public void HidePopup()
		{
			GRoot.inst.HidePopup(Window);
		}

		//将窗口以弹出方式显示
		public void ShowPopup()
		{
			GRoot.inst.ShowPopup(Window);
		}

		//窗口是否在显示
		public bool IsShowing => this.Window.isShowing;

		//是否模态窗口, 参考android Dialog
		public bool Modal
		{
			get
			{
				return this.Window.modal;
			}
			set
			{
				this.Window.modal = value;
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.Window.Dispose();
		}
	}
}
