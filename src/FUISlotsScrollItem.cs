/*
 * Wraps the SlotsScrollItem component of Slots_DFDC@DFDCGame as an ET entity that exposes its
 * state controller, two loaders and a mask graph. The AwakeSystem forwards the ET Awake event to
 * the instance Awake, which stores the object, registers this wrapper on it and binds each part by
 * its editor name. Factories create the object directly or asynchronously, or wrap a given
 * GObject. GetFromPool reuses an attached wrapper, and Dispose removes the object and drops every
 * cached part.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlotsScrollItemAwakeSystem : AwakeSystem<FUISlotsScrollItem, FairyGUI.GObject>
	{
		public override void Awake(FUISlotsScrollItem self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUISlotsScrollItem : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "SlotsScrollItem";
		public GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.GLoader di;
		public FairyGUI.GLoader iconNew;
		public FairyGUI.GGraph Mask;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUISlotsScrollItem CreateInstance()
		{
			return ComponentFactory.Create<FUISlotsScrollItem, GObject>(CreateGObject());
		}
		public static ETTask<FUISlotsScrollItem> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlotsScrollItem> tcs = new ETTaskCompletionSource<FUISlotsScrollItem>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUISlotsScrollItem, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUISlotsScrollItem Create(GObject go)
		{
			return ComponentFactory.Create<FUISlotsScrollItem, GObject>(go);
		}
		public static FUISlotsScrollItem GetFromPool(GObject go)
		{
			FUISlotsScrollItem ui = go.Get<FUISlotsScrollItem>();
			if(ui == null)
			{
				ui = FUISlotsScrollItem.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			this.self.Add(this);
			{
				var obj = go.asCom;
				if(obj != null)
				{
					
					// state comes from the controller lookup, while di, iconNew and Mask are
					// children cast to GLoader and GGraph. A name that is not found leaves a field
					// null, and a child of another type makes its cast throw.
					this.state = obj.GetController("state");
					this.di = (FairyGUI.GLoader)(obj.GetChild("di"));
					this.iconNew = (FairyGUI.GLoader)(obj.GetChild("iconNew"));
					this.Mask = (FairyGUI.GGraph)(obj.GetChild("Mask"));
				}
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			this.self.Remove();
			this.self = null;
			this.state = null;
			this.di = null;
			this.iconNew = null;
			this.Mask = null;
		}


	}
}
