/*
 * Wraps the DFDC_FlyFu component as an FUI entity whose only binding is the t0 transition.
 * Creation goes through ComponentFactory.Create with a GObject, and the awake system forwards that
 * object to Awake. Awake records the object, fixes the entity Name if it is blank, registers the
 * wrapper with GObjectHelper and fetches t0. Dispose reverses the registration and clears both
 * references after base disposal.
 */
using System.Collections.Generic;
using FairyGUI;

using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_FlyFuAwakeSystem : AwakeSystem<FUIDFDC_FlyFu,GObject>
	{
		public override void Awake(FUIDFDC_FlyFu self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_FlyFu: FUI
	{
		//control
		public GComponent self;
		//child
		//transition
		public Transition t0;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDC_FlyFu";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDC_FlyFu CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_FlyFu, GObject>(CreateGObject());
		}

		public static ETTask<FUIDFDC_FlyFu> CreateInstanceAsync(Entity domain)
		{
        	// The completion source turns the callback-based async creation into an ETTask whose
        	// result arrives with the callback.
        	ETTaskCompletionSource<FUIDFDC_FlyFu> tcs = new ETTaskCompletionSource<FUIDFDC_FlyFu>();
			CreateGObjectAsync(go =>
            {
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_FlyFu, GObject>(go));
            });
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIDFDC_FlyFu Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_FlyFu, GObject>(go);
		}

		//从对象池获取一个已经实例化的实例
		public static FUIDFDC_FlyFu GetFromPool(GObject go)
		{
			// Looking up by GObject first means a reused object gets its earlier wrapper back
			// rather than a duplicate entity.
			FUIDFDC_FlyFu view=GObjectHelper.Get<FUIDFDC_FlyFu>(go);
			if(view==null) view = FUIDFDC_FlyFu.Create(go);
			view.isFromFGUIPool = true;
			return view;
		}
		
		//构造函数(用UIPackage.CreateObjectFromURL创建专用这个)
		public void Awake(GObject go)
		{
			// A null go returns immediately, so self and t0 stay null and nothing is registered.
			if(go==null) return;
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			self = (GComponent)go;
			
			// This registration is what GetFromPool finds through GObjectHelper.Get for the same
			// object.
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com!=null)
			{
				//get controller
				//get gchilds
				//get transition
				this.t0 = com.GetTransition("t0");
			}
		}
		
		public override void Dispose()
		{
			// The guard stops a second call from repeating base disposal and removing the mapping
			// again.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			//Dispose controller
			//Dispose gchild
			//Dispose transition
			this.t0 = null;
		}
	}
}
