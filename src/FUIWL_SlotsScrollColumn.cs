/*
 * Wraps the WL_SlotsScrollColumn component as an FUI entity and exposes its transition t0.
 * Creation runs through the static factories and ComponentFactory, and the awake system then calls
 * Awake. Awake binds the GObject, registers the wrapper with GObjectHelper and fetches t0. Dispose
 * undoes the registration and clears t0.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// The ObjectSystem attribute lets the framework find this class and call it when a
	/// FUIWL_SlotsScrollColumn is created with a GObject.
	/// </summary>
	[ObjectSystem]
	public class FUIWL_SlotsScrollColumnAwakeSystem : AwakeSystem<FUIWL_SlotsScrollColumn, GObject>
	{
		public override void Awake(FUIWL_SlotsScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWL_SlotsScrollColumn: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WL_SlotsScrollColumn";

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

		public static FUIWL_SlotsScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_SlotsScrollColumn, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWL_SlotsScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWL_SlotsScrollColumn> tcs = new ETTaskCompletionSource<FUIWL_SlotsScrollColumn>();
			
			// The returned task finishes only when this callback calls SetResult with the new
			// wrapper.
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_SlotsScrollColumn, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWL_SlotsScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_SlotsScrollColumn,GObject>(go);
		}

		public static FUIWL_SlotsScrollColumn GetFromPool(GObject go)
		{
			FUIWL_SlotsScrollColumn fui = GObjectHelper.Get<FUIWL_SlotsScrollColumn>(go);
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
			// A null GObject leaves the wrapper unbound, with self and t0 still null.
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
