/*
 * Wraps the JuBaoPen component of Slots_DFDC@DFDCGame as an ET entity that exposes its getGlod and
 * open transitions. The AwakeSystem forwards the ET Awake event to the instance Awake. That method
 * keeps the GObject, registers this wrapper on it and fetches both transitions by name. Dispose
 * later removes the object and drops both transitions.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIJuBaoPenAwakeSystem : AwakeSystem<FUIJuBaoPen, FairyGUI.GObject>
	{
		public override void Awake(FUIJuBaoPen self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUIJuBaoPen : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "JuBaoPen";
		public GComponent self;
		public FairyGUI.Transition getGlod;
		public FairyGUI.Transition open;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIJuBaoPen CreateInstance()
		{
			return ComponentFactory.Create<FUIJuBaoPen, GObject>(CreateGObject());
		}
		public static ETTask<FUIJuBaoPen> CreateInstanceAsync(Entity domain)
		{
			// The completion source turns FairyGUI's callback-based creation into an awaitable
			// ETTask; awaiting code resumes once the callback has built the wrapper.
			ETTaskCompletionSource<FUIJuBaoPen> tcs = new ETTaskCompletionSource<FUIJuBaoPen>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIJuBaoPen, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIJuBaoPen Create(GObject go)
		{
			return ComponentFactory.Create<FUIJuBaoPen, GObject>(go);
		}
		public static FUIJuBaoPen GetFromPool(GObject go)
		{
			// An existing wrapper found on go is returned instead of creating a second entity for
			// the same object.
			FUIJuBaoPen ui = go.Get<FUIJuBaoPen>();
			if(ui == null)
			{
				ui = FUIJuBaoPen.Create(go);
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
					
					// GetTransition needs the exact names used in the package; a name that is not
					// found leaves the field null.
					this.getGlod = obj.GetTransition("getGlod");
					this.open = obj.GetTransition("open");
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
			this.getGlod = null;
			this.open = null;
		}


	}
}
