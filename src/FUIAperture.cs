/*
 * Wraps the Aperture component from the Slots_DFDC@DFDCGame package as an FUI entity that exposes
 * its di and state controllers, its frame loader and its t1 transition. CreateInstance,
 * CreateInstanceAsync, Create and GetFromPool all build the wrapper through
 * ComponentFactory.Create with a GObject. Awake binds the fields from that object by name and
 * registers the wrapper with GObjectHelper. Dispose removes that registration and clears the
 * fields.
 */
using System.Collections.Generic;
using FairyGUI;

using ETModel;

namespace ETHotfix
{
	public sealed class FUIAperture: FUI
	{
		//control
		public GComponent self;
		public Controller di;
		public Controller state;
		//child
		public GLoader frame;
		//transition
		public Transition t1;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "Aperture";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIAperture CreateInstance()
		{
			return ComponentFactory.Create<FUIAperture, GObject>(CreateGObject());
		}

		/// <summary>
		/// The returned task completes only when the package's async creation invokes the callback,
		/// so awaiting it resumes after the wrapper has been built from the loaded object.
		/// </summary>
		public static ETTask<FUIAperture> CreateInstanceAsync(Entity domain)
		{
        	ETTaskCompletionSource<FUIAperture> tcs = new ETTaskCompletionSource<FUIAperture>();
			CreateGObjectAsync(go =>
            {
				tcs.SetResult(ComponentFactory.Create<FUIAperture, GObject>(go));
            });
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIAperture Create(GObject go)
		{
			return ComponentFactory.Create<FUIAperture, GObject>(go);
		}
		
		//从对象池获取一个已经实例化的实例
		public static FUIAperture GetFromPool(GObject go)
		{
			// Reuses the wrapper that an earlier Awake registered for go, so one GObject does not
			// get a second entity. The pool flag is set whether the wrapper was found or newly
			// created.
			FUIAperture view=GObjectHelper.Get<FUIAperture>(go);
			if(view==null) view = FUIAperture.Create(go);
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
			// A blank or whitespace Name falls back to the entity Id; for example, Id 1001 gives
			// Name "1001".
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			self = (GComponent)go;
			
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com != null)
			{
				//get controller
				this.di = com.GetController("di");
				this.state = com.GetController("state");
				//get gchilds
				this.frame = (GLoader)com.GetChild("frame");
				//get transition
				this.t1 = com.GetTransition("t1");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// This runs after base.Dispose, so a later GetFromPool on the same object builds a
			// fresh wrapper instead of returning this disposed one.
			GObjectHelper.Remove(self);
			this.self = null;
			//Dispose controller
			this.di = null;
			this.state = null;
			//Dispose gchild
			this.frame = null;
			//Dispose transition
			this.t1 = null;
		}
	}
}
