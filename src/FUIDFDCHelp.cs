/*
 * Wraps the DFDCHelp component as an FUI entity built from two nested wrappers: a window frame and
 * a help content panel. Awake creates both child wrappers through their own Create methods from
 * the named children, so each child gets its own entity and its own GObjectHelper registration.
 * Dispose disposes both children explicitly before clearing the references, which ties their
 * lifetime to this parent.
 */
using System.Collections.Generic;

using FairyGUI;

using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDCHelpAwakeSystem : AwakeSystem<FUIDFDCHelp, GObject> {
		/// <summary>
		/// Called with the GObject that ComponentFactory.Create received, and forwards it unchanged
		/// to Awake.
		/// </summary>
		public override void Awake(FUIDFDCHelp self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDCHelp : FUI
	{
		//control
		public GComponent self;
		//child
		public FUIWindow_Help BaseWindow;
		public FUIDFDC_Help_Content help;

		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "DFDCHelp";

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDCHelp CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDCHelp, GObject>(CreateGObject());
		}

		public static ETTask<FUIDFDCHelp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIDFDCHelp> tcs = new ETTaskCompletionSource<FUIDFDCHelp>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDCHelp, GObject>(go));
			});
			return tcs.Task;
		}

		//Static: Create UI from object
		public static FUIDFDCHelp Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDCHelp, GObject>(go);
		}

		//从对象池获取一个已经实例化的实例
		public static FUIDFDCHelp GetFromPool(GObject go)
		{
			FUIDFDCHelp view=GObjectHelper.Get<FUIDFDCHelp>(go);
			if(view==null) view = FUIDFDCHelp.Create(go);
			view.isFromFGUIPool = true;
			return view;
		}
		
		//构造函数(用UIPackage.CreateObjectFromURL创建专用这个)
		public void Awake(GObject go)
		{
			// With a null go, the nested BaseWindow and help wrappers are never created.
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)) Name=this.Id.ToString();
			self = (GComponent)go;
			
			GObjectHelper.Add(self,this);
			
			//get gcomponent
			GComponent com=go.asCom;
			if(com != null)
			{
				//get controller
				//get gchilds
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				this.help = FUIDFDC_Help_Content.Create(com.GetChild("help"));
				//get transition
			}
		}
		
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			//Dispose controller
			//Dispose gchild
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
			//Dispose transition
		}
	}
}
