/*
 * Wraps the DFDC_Luo component of Slots_DFDC@DFDCGame as an ET entity that exposes its state
 * controller and the t2 and FreeGame transitions. The AwakeSystem routes the ET Awake event to the
 * instance Awake. That method keeps the GObject, registers this wrapper on it and looks up the
 * controller and transitions by name. The factories differ only in how the FairyGUI object is
 * obtained. Dispose runs the base entity disposal, removes the object and clears the cached
 * references.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_LuoAwakeSystem : AwakeSystem<FUIDFDC_Luo, FairyGUI.GObject>
	{
		public override void Awake(FUIDFDC_Luo self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUIDFDC_Luo : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDC_Luo";
		public GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.Transition t2;
		public FairyGUI.Transition FreeGame;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIDFDC_Luo CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_Luo, GObject>(CreateGObject());
		}
		public static ETTask<FUIDFDC_Luo> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDFDC_Luo> tcs = new ETTaskCompletionSource<FUIDFDC_Luo>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_Luo, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIDFDC_Luo Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_Luo, GObject>(go);
		}
		public static FUIDFDC_Luo GetFromPool(GObject go)
		{
			FUIDFDC_Luo ui = go.Get<FUIDFDC_Luo>();
			if(ui == null)
			{
				ui = FUIDFDC_Luo.Create(go);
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
			// Only a null, empty or whitespace Name is replaced; a name set beforehand is kept.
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
					this.t2 = obj.GetTransition("t2");
					this.FreeGame = obj.GetTransition("FreeGame");
				}
			}
		}

		public override void Dispose()
		{
			// The IsDisposed check makes a second Dispose call return without touching self, which
			// is already null after the first call.
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			this.self.Remove();
			this.self = null;
			this.state = null;
			this.t2 = null;
			this.FreeGame = null;
		}


	}
}
