/*
 * Wraps the DFDC_Fu component of the Slots_DFDC@DFDCGame package as an ET entity so game code can
 * drive its state controller and its chang and duan transitions. The static factories build the
 * FairyGUI object synchronously, asynchronously or from an existing GObject and hand it to
 * ComponentFactory. Awake keeps the object, registers this wrapper on it and caches the controller
 * and transitions by their editor names. Dispose detaches the object and clears every cached
 * reference.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	public sealed  class FUIDFDC_Fu : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDC_Fu";
		public GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.Transition chang;
		public FairyGUI.Transition duan;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIDFDC_Fu CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_Fu, GObject>(CreateGObject());
		}
		public static ETTask<FUIDFDC_Fu> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDFDC_Fu> tcs = new ETTaskCompletionSource<FUIDFDC_Fu>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_Fu, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIDFDC_Fu Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_Fu, GObject>(go);
		}
		public static FUIDFDC_Fu GetFromPool(GObject go)
		{
			FUIDFDC_Fu ui = go.Get<FUIDFDC_Fu>();
			if(ui == null)
			{
				ui = FUIDFDC_Fu.Create(go);
			}
			// A wrapper already found on go is reused rather than created again, so one GObject
			// does not end up with a second entity.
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
			// An empty or whitespace name falls back to the entity Id as text, so an entity with
			// Id 12345 is named "12345".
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
					
					this.state = obj.GetController("state");
					this.chang = obj.GetTransition("chang");
					this.duan = obj.GetTransition("duan");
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
			this.chang = null;
			this.duan = null;
		}


	}
}
