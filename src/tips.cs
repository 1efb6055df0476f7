/*
	此文件由fgui工具生成，不要直接修改它
	*/
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Routes ComponentFactory.Create&lt;FUItips, GObject&gt; to Awake; FUIPAMAN_Main uses this
	/// path for its welcome_tip and Take_Text children.
	/// </summary>
	[ObjectSystem]
	public class FUItipsAwakeSystem : AwakeSystem<FUItips, GObject> 
	{
		public override void Awake(FUItips self, GObject go) 
		{
			self.Awake(go);
		}
	}

	public sealed class FUItips: FUI
	{
		public const string UIPackageName = "Card_PAMAN@PAMANGame";
		public const string UIResName = "tips";
		/// <summary>
		/// Set from go in Awake; the GLabel cast makes a label object a requirement.
		/// </summary>
		public GLabel self;
		public FairyGUI.Controller state;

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
		public static FUItips CreateInstance()
		{
		    return ComponentFactory.Create<FUItips, GObject>(CreateGObject());
		}
		
		//async creation
		public static async ETTask<FUItips> CreateInstanceAsync(Entity domain)
		{
		    ETTaskCompletionSource<FUItips> tcs = new ETTaskCompletionSource<FUItips>();
		    // The callback creates the wrapper and completes the task, so the awaited value is
		    // already bound.
		    CreateGObjectAsync((go) =>
		    {
		        tcs.SetResult(ComponentFactory.Create<FUItips, GObject>(go));
		    });
	    	    return await tcs.Task;
		}
		
		//Create with existing GObject
		public static FUItips Create(GObject go)
		{
		    return ComponentFactory.Create<FUItips, GObject>(go);
		}
		
		//Get from GObjectPool to enhance Create performance
		public static FUItips GetFromPool(GObject go)
		{
		    // A wrapper already registered for go is returned as is; otherwise Create builds and
		    // registers one.
		    FUItips ui = GObjectHelper.Get<FUItips>(go);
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
			// Blank names get the Id as text, e.g. Id 3 is named "3".
			if (string.IsNullOrWhiteSpace(this.Name))
				this.Name = this.Id.ToString();
				
			// Using self rather than GObject from now on.
			self = (GLabel)go;
			GObjectHelper.Add(self, this);
			// Please use self rather than GObject below.
			var com = go.asCom;
			// Always non-null for a GLabel, which is a GComponent; state is null if the label has
			// no controller by that name.
			if (com != null)
			{
				this.state = com.GetController("state");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			base.Dispose();
			// Runs while self is still set; this is also what FUIPAMAN_Main's Dispose triggers for
			// its two tips children.
			GObjectHelper.Remove(self);
			self = null;
			this.state = null;
		}
	}
}
