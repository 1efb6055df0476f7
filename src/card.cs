/*
	此文件由fgui工具生成，不要直接修改它
	*/
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Lets ComponentFactory.Create&lt;FUIcard, GObject&gt; run FUIcard.Awake with the object being
	/// wrapped.
	/// </summary>
	[ObjectSystem]
	public class FUIcardAwakeSystem : AwakeSystem<FUIcard, GObject> 
	{
		public override void Awake(FUIcard self, GObject go) 
		{
			self.Awake(go);
		}
	}

	public sealed class FUIcard: FUI
	{
		public const string UIPackageName = "Card_PAMAN@PAMANGame";
		public const string UIResName = "card";
		/// <summary>
		/// Holds go as a GLabel, so Awake throws InvalidCastException for any other object type.
		/// </summary>
		public GLabel self;
		public FairyGUI.Controller c1;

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
		public static FUIcard CreateInstance()
		{
		    return ComponentFactory.Create<FUIcard, GObject>(CreateGObject());
		}
		
		//async creation
		public static async ETTask<FUIcard> CreateInstanceAsync(Entity domain)
		{
		    ETTaskCompletionSource<FUIcard> tcs = new ETTaskCompletionSource<FUIcard>();
		    // The task result is set inside the creation callback, so awaiting it yields a wrapper
		    // whose Awake has already run.
		    CreateGObjectAsync((go) =>
		    {
		        tcs.SetResult(ComponentFactory.Create<FUIcard, GObject>(go));
		    });
	    	    return await tcs.Task;
		}
		
		//Create with existing GObject
		public static FUIcard Create(GObject go)
		{
		    return ComponentFactory.Create<FUIcard, GObject>(go);
		}
		
		//Get from GObjectPool to enhance Create performance
		public static FUIcard GetFromPool(GObject go)
		{
		    // Lookup first, creation second: a go that already has a registered FUIcard returns
		    // that same instance.
		    FUIcard ui = GObjectHelper.Get<FUIcard>(go);
		    if (ui == null)
		        ui = Create(go);
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
				return;

			this.GObject = go;
			// The Id turned into text gives a blank-named entity a usable name, e.g. Id 7 becomes
			// "7".
			if (string.IsNullOrWhiteSpace(this.Name))
				this.Name = this.Id.ToString();
				
			// Using self rather than GObject from now on.
			self = (GLabel)go;
			GObjectHelper.Add(self, this);
			// Please use self rather than GObject below.
			var com = go.asCom;
			// A GLabel is a GComponent, so com is non-null and only the c1 lookup can come back
			// null.
			if (com != null)
			{
				this.c1 = com.GetController("c1");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			// After base.Dispose, Remove uses self before it is cleared; afterwards the wrapper
			// holds no view references.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.c1 = null;
		}
	}
}
