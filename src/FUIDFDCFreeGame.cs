/*
 * Wraps the DFDCFreeGame component as an FUI entity that holds the times text field and the t1 and
 * t2 transitions. The ObjectSystem-tagged awake system passes the GObject given to
 * ComponentFactory.Create on to Awake. Awake binds the fields from the component by child and
 * transition name and registers the wrapper in GObjectHelper. Dispose removes that registration
 * after base disposal and nulls every bound field.
 */
using System.Collections.Generic;

using FairyGUI;



using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDCFreeGameAwakeSystem : AwakeSystem<FUIDFDCFreeGame,GObject> {
		/// <summary>
		/// Forwards to the instance Awake so that all binding logic lives in one method on the view
		/// class.
		/// </summary>
		public override void Awake(FUIDFDCFreeGame self,GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIDFDCFreeGame: FUI
	{
		//control
		public GComponent self;
		//child
		public GTextField times;
		//transition
		public Transition t1;
		public Transition t2;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDCFreeGame";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDCFreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDCFreeGame, GObject>(CreateGObject());
		}

		public static ETTask<FUIDFDCFreeGame> CreateInstanceAsync(Entity domain)
		{
        	ETTaskCompletionSource<FUIDFDCFreeGame> tcs = new ETTaskCompletionSource<FUIDFDCFreeGame>();
			CreateGObjectAsync(go =>
            {
				tcs.SetResult(ComponentFactory.Create<FUIDFDCFreeGame, GObject>(go));
            });
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIDFDCFreeGame Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDCFreeGame, GObject>(go);
		}
		
		//从对象池获取一个已经实例化的实例
		public static FUIDFDCFreeGame GetFromPool(GObject go)
		{
			FUIDFDCFreeGame view=GObjectHelper.Get<FUIDFDCFreeGame>(go);
			if(view==null) view = FUIDFDCFreeGame.Create(go);
			view.isFromFGUIPool = true;
			return view;
		}
		
		//构造函数(用UIPackage.CreateObjectFromURL创建专用这个)
		public void Awake(GObject go)
		{
			// A null go returns before anything is assigned, leaving the wrapper unbound and
			// unregistered with every field still null.
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			// The cast throws InvalidCastException when go is not a GComponent, and it does so
			// before the wrapper is registered.
			self = (GComponent)go;
			
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com != null)
			{
				//get controller
				//get gchilds
				this.times = (GTextField)com.GetChild("times");
				//get transition
				this.t1 = com.GetTransition("t1");
				this.t2 = com.GetTransition("t2");
			}
		}
		
		
		public override void Dispose()
		{
			// The IsDisposed guard makes a second Dispose call a no-op, so the GObjectHelper entry
			// is removed only once.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			//Dispose controller
			//Dispose gchild
			this.times = null;
			//Dispose transition
			this.t1 = null;
			this.t2 = null;
		}
	}
}
