/*
 * Wraps the WL_Gold component of the Slots_WL package as an FUI entity and exposes its two
 * transitions, t0 and t1. The awake system passes the created GObject to Awake, which registers
 * the wrapper with GObjectHelper and looks up both transitions by name. Dispose unregisters the
 * wrapper and clears both transitions.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_GoldAwakeSystem : AwakeSystem<FUIWL_Gold, GObject>
	{
		public override void Awake(FUIWL_Gold self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWL_Gold: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WL_Gold";

		public FairyGUI.GComponent self;
		public FairyGUI.Transition t0;
		public FairyGUI.Transition t1;
		#region 页面工厂

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_Gold CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_Gold, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWL_Gold> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWL_Gold> tcs = new ETTaskCompletionSource<FUIWL_Gold>();
			
			// The method returns at once with an incomplete task. SetResult in the callback
			// completes it once FairyGUI has created the object.
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_Gold, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWL_Gold Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_Gold,GObject>(go);
		}

		public static FUIWL_Gold GetFromPool(GObject go)
		{
			// A hit here is the wrapper whose Awake registered this same GObject. Otherwise a
			// fresh wrapper is built and then registered by its own Awake.
			FUIWL_Gold fui = GObjectHelper.Get<FUIWL_Gold>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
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
				t1 = (FairyGUI.Transition)com.GetTransition("t1");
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
			t1 = null;
		}

	}
}
