/*
 * Wraps the WLGuang component of the Slots_WL@WLGame package as an FUI entity and exposes its
 * transition t0. An instance is built in one of three ways: synchronously, through an awaited
 * async load, or by reusing a wrapper from the GObjectHelper registry. Awake binds the wrapper to
 * its GObject and registers it there. Dispose unregisters it, so a registry lookup stops returning
 * it after disposal.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIWLGuang: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WLGuang";

		public FairyGUI.GComponent self;
		public FairyGUI.Transition t0;
		#region 页面工厂

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWLGuang CreateInstance()
		{
			return ComponentFactory.Create<FUIWLGuang, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWLGuang> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWLGuang> tcs = new ETTaskCompletionSource<FUIWLGuang>();
			
			CreateGObjectAsync((go)=>
			{
				// The task completes only when FairyGUI invokes this callback, so an awaiting
				// caller resumes after the object has been created.
				tcs.SetResult(ComponentFactory.Create<FUIWLGuang, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWLGuang Create(GObject go)
		{
			return ComponentFactory.Create<FUIWLGuang,GObject>(go);
		}

		public static FUIWLGuang GetFromPool(GObject go)
		{
			FUIWLGuang fui = GObjectHelper.Get<FUIWLGuang>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			// The flag is set on both a reused wrapper and a new one, so every instance handed out
			// here is marked as coming from the pool.
			fui.isFromFGUIPool = true;
			return fui;
		}

		#endregion

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				t0 = (FairyGUI.Transition)com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			t0 = null;
		}

	}
}
