/*
 * Wraps the SlotsScrollColumn component of Slots_DFDC@DFDCGame as an ET entity that caches its t0
 * transition. The AwakeSystem passes the ET Awake event to the instance Awake, which keeps the
 * GObject, registers this wrapper on the component and fetches t0 by name. GetFromPool returns a
 * wrapper it finds on the object, creates one otherwise, and marks it as pooled. Dispose removes
 * the component and clears the references.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlotsScrollColumnAwakeSystem : AwakeSystem<FUISlotsScrollColumn, FairyGUI.GObject>
	{
		public override void Awake(FUISlotsScrollColumn self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUISlotsScrollColumn : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "SlotsScrollColumn";
		public GComponent self;
		public FairyGUI.Transition t0;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUISlotsScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUISlotsScrollColumn, GObject>(CreateGObject());
		}
		public static ETTask<FUISlotsScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlotsScrollColumn> tcs = new ETTaskCompletionSource<FUISlotsScrollColumn>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUISlotsScrollColumn, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUISlotsScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUISlotsScrollColumn, GObject>(go);
		}
		public static FUISlotsScrollColumn GetFromPool(GObject go)
		{
			FUISlotsScrollColumn ui = go.Get<FUISlotsScrollColumn>();
			if(ui == null)
			{
				ui = FUISlotsScrollColumn.Create(go);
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
			// Name stays as given unless it is null, empty or whitespace; in that case the entity
			// Id is used, so Id 7 gives "7".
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
					
					this.t0 = obj.GetTransition("t0");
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
			this.t0 = null;
		}


	}
}
