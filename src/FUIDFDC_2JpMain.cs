/*
 * Wraps the DFDC_2JpMain component from the Slots_DFDC_2@DFDC_2Game package as an entity, binding
 * twelve child item wrappers, the JpItems group and the t0 transition. Instances come from a
 * freshly created FairyGUI object, from an async load, or from an existing GObject, and
 * GetFromPool reuses the wrapper that Awake registered through GObjectHelper. Awake fills the
 * fields. Dispose unregisters the object, disposes the child item wrappers and clears every
 * reference, so Awake must have bound the children before Dispose runs.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	public sealed class FUIDFDC_2JpMain: FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2JpMain";
		public GComponent self;
		public FUIItem_DFDC_2 Btn_JpItem12;
		public FUIItem_DFDC_2 Btn_JpItem11;
		public FUIItem_DFDC_2 Btn_JpItem10;
		public FUIItem_DFDC_2 Btn_JpItem9;
		public FUIItem_DFDC_2 Btn_JpItem8;
		public FUIItem_DFDC_2 Btn_JpItem7;
		public FUIItem_DFDC_2 Btn_JpItem6;
		public FUIItem_DFDC_2 Btn_JpItem5;
		public FUIItem_DFDC_2 Btn_JpItem4;
		public FUIItem_DFDC_2 Btn_JpItem3;
		public FUIItem_DFDC_2 Btn_JpItem2;
		public FUIItem_DFDC_2 Btn_JpItem1;
		public GGroup JpItems;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIDFDC_2JpMain CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2JpMain, GObject>(CreateGObject());
		}
		
		/// <summary>
		/// Bridges FairyGUI's callback loading to an awaitable: the task completes only when the
		/// load callback runs and the entity has been built around the loaded object.
		/// </summary>
		public static async ETModel.ETTask<FUIDFDC_2JpMain> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIDFDC_2JpMain> tcs = new ETModel.ETTaskCompletionSource<FUIDFDC_2JpMain>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2JpMain, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIDFDC_2JpMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2JpMain, GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper already registered for go by an earlier Awake, or builds one if
		/// there is none; either way it is flagged as coming from the FairyGUI pool.
		/// </summary>
		public static FUIDFDC_2JpMain GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2JpMain>(go);
			if (ui == null)
			{
				ui = FUIDFDC_2JpMain.Create(go);
			}

			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go is null)
			{
				return;
			}
			
			this.GObject = go;
			
			// A blank Name falls back to the entity Id, so an unnamed wrapper with Id 1001 gets
			// the Name "1001"; a Name that is already set is kept.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			
			// Registering here is what lets GetFromPool find this wrapper again for the same
			// object.
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp is object)
			{
				Btn_JpItem12 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem12"));	
				Btn_JpItem11 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem11"));	
				Btn_JpItem10 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem10"));	
				Btn_JpItem9 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem9"));	
				Btn_JpItem8 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem8"));	
				Btn_JpItem7 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem7"));	
				Btn_JpItem6 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem6"));	
				Btn_JpItem5 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem5"));	
				Btn_JpItem4 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem4"));	
				Btn_JpItem3 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem3"));	
				Btn_JpItem2 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem2"));	
				Btn_JpItem1 = FUIItem_DFDC_2.Create(comp.GetChild("Btn_JpItem1"));	
				JpItems = (GGroup)comp.GetChild("JpItems");
				t0 = comp.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Base disposal runs before the children are released, and the IsDisposed check above
			// makes a second call a no-op.
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			// The item wrappers were created by Awake, so they are disposed here; the group and
			// the transition are only references and are just cleared.
			Btn_JpItem12.Dispose();
			Btn_JpItem12 = null;
			Btn_JpItem11.Dispose();
			Btn_JpItem11 = null;
			Btn_JpItem10.Dispose();
			Btn_JpItem10 = null;
			Btn_JpItem9.Dispose();
			Btn_JpItem9 = null;
			Btn_JpItem8.Dispose();
			Btn_JpItem8 = null;
			Btn_JpItem7.Dispose();
			Btn_JpItem7 = null;
			Btn_JpItem6.Dispose();
			Btn_JpItem6 = null;
			Btn_JpItem5.Dispose();
			Btn_JpItem5 = null;
			Btn_JpItem4.Dispose();
			Btn_JpItem4 = null;
			Btn_JpItem3.Dispose();
			Btn_JpItem3 = null;
			Btn_JpItem2.Dispose();
			Btn_JpItem2 = null;
			Btn_JpItem1.Dispose();
			Btn_JpItem1 = null;
			JpItems = null;
			t0 = null;
		}
	}
}
