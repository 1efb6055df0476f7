/*
	此文件由fgui工具生成，不要直接修改它
	*/
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Registered with the ObjectSystem attribute so creation through ComponentFactory passes the
	/// GObject on to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIhelpListItem1AwakeSystem : AwakeSystem<FUIhelpListItem1, GObject> 
	{
		public override void Awake(FUIhelpListItem1 self, GObject go) 
		{
			self.Awake(go);
		}
	}

	public sealed class FUIhelpListItem1: FUI
	{
		public const string UIPackageName = "Card_PAMAN@PAMANGame";
		public const string UIResName = "helpListItem1";
		public GComponent self;
		/// <summary>
		/// The one child bound by Awake, cast to GComponent; its contents are not bound here.
		/// </summary>
		public GComponent helpContent;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		//async
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
		   UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		//static method
		public static FUIhelpListItem1 CreateInstance()
		{
		    return ComponentFactory.Create<FUIhelpListItem1, GObject>(CreateGObject());
		}
		
		//async creation
		public static async ETTask<FUIhelpListItem1> CreateInstanceAsync(Entity domain)
		{
		    ETTaskCompletionSource<FUIhelpListItem1> tcs = new ETTaskCompletionSource<FUIhelpListItem1>();
		    // Bridges the callback-based FairyGUI loader to an awaitable task; the wrapper exists
		    // only after the callback fires.
		    CreateGObjectAsync((go) =>
		    {
		        tcs.SetResult(ComponentFactory.Create<FUIhelpListItem1, GObject>(go));
		    });
	    	    return await tcs.Task;
		}
		
		//Create with existing GObject
		public static FUIhelpListItem1 Create(GObject go)
		{
		    return ComponentFactory.Create<FUIhelpListItem1, GObject>(go);
		}
		
		//Get from GObjectPool to enhance Create performance
		public static FUIhelpListItem1 GetFromPool(GObject go)
		{
		    // Reuses the instance registered for go, if any, so calling this twice for one object
		    // returns the same wrapper.
		    FUIhelpListItem1 ui = GObjectHelper.Get<FUIhelpListItem1>(go);
		    if (ui == null)
		        ui = Create(go);
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		public void Awake(GObject go)
		{
			// A null go returns early, so self stays null and nothing is registered.
			if (go == null)
				return;

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
				this.Name = this.Id.ToString();
				
			// Using self rather than GObject from now on.
			self = (GComponent)go;
			// The GComponent cast above accepts any component, buttons and labels included; this
			// registration lets GetFromPool find the wrapper.
			GObjectHelper.Add(self, this);
			// Please use self rather than GObject below.
			var com = go.asCom;
			if (com != null)
			{
				// Null when no child is named helpContent; InvalidCastException when that child is
				// not a component.
				this.helpContent = (GComponent)com.GetChild("helpContent");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			base.Dispose();
			// Uses self before clearing it, undoing the Add from Awake.
			GObjectHelper.Remove(self);
			self = null;
			this.helpContent = null;
		}
	}
}
