/*
 * Wraps the DFDCFreeGameWin component as an FUI entity that exposes the freeWinText field and the
 * t0 transition. Every creation path funnels a GObject into ComponentFactory.Create, and the awake
 * system hands it to Awake. Awake stores the object, binds the two fields by name and records the
 * object-to-wrapper mapping used by GetFromPool. Dispose clears the mapping and the fields.
 */
using System.Collections.Generic;
using FairyGUI;

using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDCFreeGameWinAwakeSystem : AwakeSystem<FUIDFDCFreeGameWin,GObject> {
		public override void Awake(FUIDFDCFreeGameWin self,GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIDFDCFreeGameWin: FUI
	{
		//control
		public GComponent self;
		//child
		public GTextField freeWinText;
		//transition
		public Transition t0;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDCFreeGameWin";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDCFreeGameWin CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDCFreeGameWin, GObject>(CreateGObject());
		}

		public static ETTask<FUIDFDCFreeGameWin> CreateInstanceAsync(Entity domain)
		{
			// The completion source bridges FairyGUI's callback-style async creation into an
			// awaitable ETTask; the result is set inside the callback.
			ETTaskCompletionSource<FUIDFDCFreeGameWin> tcs = new ETTaskCompletionSource<FUIDFDCFreeGameWin>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDCFreeGameWin, GObject>(go));
			});
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIDFDCFreeGameWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDCFreeGameWin, GObject>(go);
		}

		//从对象池获取一个已经实例化的实例
		public static FUIDFDCFreeGameWin GetFromPool(GObject go)
		{
			// Looks up the wrapper by its GObject first; only when none is registered does it
			// create one, and it then marks the result as pooled.
			FUIDFDCFreeGameWin view=GObjectHelper.Get<FUIDFDCFreeGameWin>(go);
			if(view==null) view = FUIDFDCFreeGameWin.Create(go);
			view.isFromFGUIPool = true;
			return view;
		}
		
		//构造函数(用UIPackage.CreateObjectFromURL创建专用这个)
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			// The Id fallback gives the entity a non-blank Name whenever none was set before
			// Awake.
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			self = (GComponent)go;
			
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com != null)
			{
				//get controller
				//get gchilds
				this.freeWinText = (GTextField)com.GetChild("freeWinText");
				//get transition
				this.t0 = com.GetTransition("t0");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// The mapping is dropped after base disposal, so a later lookup by this GObject no
			// longer finds this wrapper.
			GObjectHelper.Remove(self);
			this.self = null;
			//Dispose controller
			//Dispose gchild
			this.freeWinText = null;
			//Dispose transition
			this.t0 = null;
		}
	}
}
