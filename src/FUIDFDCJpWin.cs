/*
 * Wraps the DFDCJpWin component as an FUI entity that exposes a state controller and the JpWinText
 * field. A GObject from any creation path is bound in Awake, which looks up the controller and the
 * text child by name and registers the wrapper for pooled lookup. Dispose drops the registration
 * and clears both references; neither field is an entity, so neither needs its own disposal.
 */
using System.Collections.Generic;
using FairyGUI;

using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDCJpWinAwakeSystem : AwakeSystem<FUIDFDCJpWin,GObject> {
		public override void Awake(FUIDFDCJpWin self,GObject go) {
			self.Awake(go);
		}
	}

	public sealed class FUIDFDCJpWin: FUI
	{
		//control
		public GComponent self;
		public Controller state;
		//child
		public GTextField JpWinText;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDCJpWin";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDCJpWin CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDCJpWin, GObject>(CreateGObject());
		}

		public static ETTask<FUIDFDCJpWin> CreateInstanceAsync(Entity domain)
		{
			// The completion source is resolved from inside the async creation callback, so the
			// task finishes only after the object exists.
			ETTaskCompletionSource<FUIDFDCJpWin> tcs = new ETTaskCompletionSource<FUIDFDCJpWin>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDCJpWin, GObject>(go));
			});
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIDFDCJpWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDCJpWin, GObject>(go);
		}
		//从对象池获取一个已经实例化的实例
		public static FUIDFDCJpWin GetFromPool(GObject go)
		{
			// A GObject already bound to a wrapper yields that wrapper; otherwise Create builds
			// one, and either way the pool flag is set.
			FUIDFDCJpWin view=GObjectHelper.Get<FUIDFDCJpWin>(go);
			if(view==null) view = FUIDFDCJpWin.Create(go);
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
			// The Name fallback applies only when Name is empty or whitespace, so a name set
			// earlier is kept.
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			self = (GComponent)go;
			
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com != null)
			{
				//get controller
				state = com.GetController("state");
				//get gchilds
				this.JpWinText = (GTextField)com.GetChild("JpWinText");
				//get transition
			}
		}
		
		
		public override void Dispose()
		{
			// A repeat call returns here, so base disposal and the GObjectHelper removal each
			// happen once.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			//Dispose controller
			state = null;
			//Dispose gchild
			JpWinText = null;
			//Dispose transition
		}
	}
}
