/*
 * Wraps the WL_2JpWin component of package Slots_WL_2@WL_2Game and binds its state controller,
 * JpWinText field, Btn_KembaliKeGame button and t0 transition by name. The factory methods route
 * through ComponentFactory.Create, so the awake system above calls Awake. Awake registers the
 * wrapper in GObjectHelper, keyed by its GComponent. GetFromPool prefers that registered wrapper
 * over a new one, and Dispose undoes the registration after the base disposal.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2JpWinAwakeSystem : AwakeSystem<FUIWL_2JpWin, GObject> {
		public override void Awake(FUIWL_2JpWin self, GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIWL_2JpWin: FUI
	{
		public const string UIPackageName = "Slots_WL_2@WL_2Game";
		public const string UIResName = "WL_2JpWin";
		public GComponent self;
		public Controller state;
		public GTextField JpWinText;
		public GButton Btn_KembaliKeGame;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_2JpWin CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_2JpWin, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIWL_2JpWin> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIWL_2JpWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_2JpWin, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIWL_2JpWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_2JpWin, GObject>(go);
		}

		public static FUIWL_2JpWin GetFromPool(GObject go)
		{
			FUIWL_2JpWin fui = GObjectHelper.Get<FUIWL_2JpWin>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (null == go)
			{
				return;
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			// The cast throws InvalidCastException if go is not a GComponent, so only component
			// resources can be wrapped.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if (null != com)
			{
				state = com.GetController("state");
				JpWinText = (GTextField)com.GetChild("JpWinText");
				Btn_KembaliKeGame = (GButton)com.GetChild("Btn_KembaliKeGame");
				t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();  // 必须调用基类Dispose
			// Undoes the GObjectHelper.Add from Awake. The references below are only cleared,
			// because none of them is a wrapper this object created.
			GObjectHelper.Remove(self);
			self = null;
			state = null;
			JpWinText = null;
			Btn_KembaliKeGame = null;
			t0 = null;
		}
	}
}
