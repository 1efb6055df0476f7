/*
 * Wraps the Luo component of Slots_DFDC@DFDCGame as an ET entity whose only cached part is the t0
 * transition. The AwakeSystem hands the ET Awake event to the instance Awake, which stores the
 * object, registers this wrapper on it and fetches t0. The factories create or wrap the object,
 * and GetFromPool reuses a wrapper already on it. Dispose removes the object and clears both
 * references.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUILuoAwakeSystem : AwakeSystem<FUILuo, FairyGUI.GObject>
	{
		public override void Awake(FUILuo self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUILuo : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "Luo";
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
		public static FUILuo CreateInstance()
		{
			return ComponentFactory.Create<FUILuo, GObject>(CreateGObject());
		}
		public static ETTask<FUILuo> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILuo> tcs = new ETTaskCompletionSource<FUILuo>();
			// The callback builds the wrapper on the created object and completes the task with
			// it.
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUILuo, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUILuo Create(GObject go)
		{
			return ComponentFactory.Create<FUILuo, GObject>(go);
		}
		public static FUILuo GetFromPool(GObject go)
		{
			FUILuo ui = go.Get<FUILuo>();
			if(ui == null)
			{
				ui = FUILuo.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				// With a null object, Awake returns before anything is bound, so GObject, self and
				// t0 all stay null.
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
