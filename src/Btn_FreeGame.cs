/*
	此文件由fgui工具生成，不要直接修改它
	*/
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the GObject given to ComponentFactory.Create&lt;FUIBtn_FreeGame, GObject&gt; into
	/// the instance Awake, which binds the button's named parts.
	/// </summary>
	[ObjectSystem]
	public class FUIBtn_FreeGameAwakeSystem : AwakeSystem<FUIBtn_FreeGame, GObject> 
	{
		public override void Awake(FUIBtn_FreeGame self, GObject go) 
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_FreeGame: FUI
	{
		public const string UIPackageName = "Slots_PANDA@PANDAGame";
		public const string UIResName = "Btn_FreeGame";
		public GButton self;
		public FairyGUI.Controller state;
		public GTextField timesText;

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
		public static FUIBtn_FreeGame CreateInstance()
		{
		    return ComponentFactory.Create<FUIBtn_FreeGame, GObject>(CreateGObject());
		}
		
		//async creation
		public static async ETTask<FUIBtn_FreeGame> CreateInstanceAsync(Entity domain)
		{
		    ETTaskCompletionSource<FUIBtn_FreeGame> tcs = new ETTaskCompletionSource<FUIBtn_FreeGame>();
		    // The callback builds the wrapper, which runs Awake, and only then completes the task
		    // the caller awaits.
		    CreateGObjectAsync((go) =>
		    {
		        tcs.SetResult(ComponentFactory.Create<FUIBtn_FreeGame, GObject>(go));
		    });
	    	    return await tcs.Task;
		}
		
		//Create with existing GObject
		public static FUIBtn_FreeGame Create(GObject go)
		{
		    return ComponentFactory.Create<FUIBtn_FreeGame, GObject>(go);
		}
		
		//Get from GObjectPool to enhance Create performance
		public static FUIBtn_FreeGame GetFromPool(GObject go)
		{
		    // Returns the wrapper already mapped to go when one exists, so repeated calls for the
		    // same object share one instance; otherwise it creates and registers a new one.
		    FUIBtn_FreeGame ui = GObjectHelper.Get<FUIBtn_FreeGame>(go);
		    if (ui == null)
		        ui = Create(go);
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		public void Awake(GObject go)
		{
			// A null go leaves every field null and the wrapper unregistered.
			if (go == null)
				return;

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
				this.Name = this.Id.ToString();
				
			// Using self rather than GObject from now on.
			self = (GButton)go;
			// The cast on the line above requires go to be a GButton; this mapping is what
			// GetFromPool and Dispose rely on.
			GObjectHelper.Add(self, this);
			// Please use self rather than GObject below.
			var com = go.asCom;
			if (com != null)
			{
				this.state = com.GetController("state");

				// A child named timesText that is not a GTextField throws InvalidCastException; an
				// absent one leaves the field null.
				this.timesText = (GTextField)com.GetChild("timesText");

			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			base.Dispose();
			// self is still set here, so Remove gets the object Awake registered; the fields are
			// cleared only afterwards.
			GObjectHelper.Remove(self);
			self = null;
			this.state = null;
			this.timesText = null;
		}
	}
}
