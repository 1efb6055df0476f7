/*
 * Wraps the SlotsScroll component of Slots_DFDC@DFDCGame as an ET entity that exposes two groups,
 * scrollColums and aperturelist. The AwakeSystem forwards the ET Awake event to the instance
 * Awake, which keeps the object, registers this wrapper on it and fetches both groups by child
 * name. The static factories create the object synchronously or asynchronously, or wrap one
 * already built. Dispose removes the object and clears the group references.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlotsScrollAwakeSystem : AwakeSystem<FUISlotsScroll, FairyGUI.GObject>
	{
		public override void Awake(FUISlotsScroll self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUISlotsScroll : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "SlotsScroll";
		public GComponent self;
		public FairyGUI.GGroup scrollColums;
		public FairyGUI.GGroup aperturelist;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUISlotsScroll CreateInstance()
		{
			return ComponentFactory.Create<FUISlotsScroll, GObject>(CreateGObject());
		}
		public static ETTask<FUISlotsScroll> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlotsScroll> tcs = new ETTaskCompletionSource<FUISlotsScroll>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUISlotsScroll, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUISlotsScroll Create(GObject go)
		{
			return ComponentFactory.Create<FUISlotsScroll, GObject>(go);
		}
		public static FUISlotsScroll GetFromPool(GObject go)
		{
			FUISlotsScroll ui = go.Get<FUISlotsScroll>();
			if(ui == null)
			{
				ui = FUISlotsScroll.Create(go);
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
					
					// The casts to GGroup throw if the package gives these names to another kind
					// of child, and a name that is not found leaves the field null.
					this.scrollColums = (FairyGUI.GGroup)(obj.GetChild("scrollColums"));
					this.aperturelist = (FairyGUI.GGroup)(obj.GetChild("aperturelist"));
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
			this.scrollColums = null;
			this.aperturelist = null;
		}


	}
}
