/*
 * Wraps the WL_SlotsScrollItem component as an FUI entity and exposes a state controller, an icon
 * loader iconNew and a win transition. Awake binds the GObject, registers the wrapper with
 * GObjectHelper and resolves the three parts by name. Dispose unregisters the wrapper and clears
 * all three. GetFromPool lets callers reuse the wrapper already registered for a GObject.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_SlotsScrollItemAwakeSystem : AwakeSystem<FUIWL_SlotsScrollItem, GObject>
	{
		public override void Awake(FUIWL_SlotsScrollItem self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWL_SlotsScrollItem: FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WL_SlotsScrollItem";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.GLoader iconNew;
		public FairyGUI.Transition win;
		#region 页面工厂

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWL_SlotsScrollItem CreateInstance()
		{
			return ComponentFactory.Create<FUIWL_SlotsScrollItem, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIWL_SlotsScrollItem> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWL_SlotsScrollItem> tcs = new ETTaskCompletionSource<FUIWL_SlotsScrollItem>();
			
			CreateGObjectAsync((go)=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWL_SlotsScrollItem, GObject>(go));
			});

			return tcs.Task;
		}

		public static FUIWL_SlotsScrollItem Create(GObject go)
		{
			return ComponentFactory.Create<FUIWL_SlotsScrollItem,GObject>(go);
		}

		public static FUIWL_SlotsScrollItem GetFromPool(GObject go)
		{
			// The lookup goes by the GObject registered in Awake, so a GObject never woken through
			// this type returns null and gets a new wrapper.
			FUIWL_SlotsScrollItem fui = GObjectHelper.Get<FUIWL_SlotsScrollItem>(go);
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
			// The cast assumes the GObject is a component; any other GObject type makes it throw
			// before registration happens.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
				iconNew = (FairyGUI.GLoader)com.GetChild("iconNew");
				win = (FairyGUI.Transition)com.GetTransition("win");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			// This keeps the same teardown order as the other wrappers here: the base teardown
			// first, then the registry entry, then the field references.
			GObjectHelper.Remove(this.self);
			this.self = null;
			state = null;
			iconNew = null;
			win = null;
		}

	}
}
